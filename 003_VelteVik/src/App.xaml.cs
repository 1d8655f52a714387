/*
 * Starts the WinUI application: on launch it builds a dependency-injection container of singleton
 * providers, view models and the main window, then takes the logger and window from it. It applies
 * the saved viewer language before navigating the window's root frame to MainPage. The static
 * ServiceProvider stays null until OnLaunched runs InitServices, so every lookup through it uses
 * the null-conditional operator. Unhandled exceptions are logged through the same logger once
 * launch has set it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using VelteVik.Infrastructure.Enums;

namespace VelteVik
{
    // The App class of App.xaml. Its InitializeComponent (which loads ms-appx:///App.xaml), Main and
    // IXamlMetadataProvider members are written by the XAML compiler into obj/ on each build.
    public partial class App : global::Microsoft.UI.Xaml.Application
    {
        private Microsoft.Extensions.Logging.ILogger<App>? m_Logger;
        private Microsoft.UI.Xaml.Window? m_Window;

        /// <summary>
        /// App
        /// </summary>

        public App()
        {
            this.InitializeComponent();
            Telerik.Core.LocalizationManager.Instance.StringLoader = new Provider.TelerikStringLoader();
            // m_Logger is still null here, so exceptions raised before OnLaunched assigns it are
            // not logged.
            UnhandledException += LogUnhandledException;
        }

        public static Microsoft.Extensions.DependencyInjection.ServiceProvider? ServiceProvider { get; private set; }

        protected override void OnLaunched(Microsoft.UI.Xaml.LaunchActivatedEventArgs e)
        {
            // Must run first: every lookup below reads ServiceProvider, which stays null until
            // this builds it.
            InitServices();

            m_Logger = ServiceProvider?.GetService<Microsoft.Extensions.Logging.ILogger<App>>();
            m_Logger?.LogInformation("---------------- New log started on {EnvironmentMachineName} ----------------", System.Environment.MachineName);

            // MainWindow is a singleton, so this is the same instance that IPickFile resolves to.
            m_Window = ServiceProvider?.GetService<MainWindow>();

            // Runs before navigation so that the page's resources load under the overridden
            // language.
            SetLanguage();

            if (m_Window != null)
            {
                // The window is only activated when its content is a Frame; other content leaves
                // it unshown.
                if (m_Window.Content is Microsoft.UI.Xaml.Controls.Frame rootFrame)
                {
                    // Navigates only when the frame is still empty, so an existing page is not
                    // replaced.
                    if (rootFrame.Content == null)
                    {
                        rootFrame.Navigate(typeof(Pages.MainPage), e.Arguments);
                    }
                    m_Window?.Activate();
                }
            }
        }

        private static void SetLanguage()
        {
            var settingsProvider = ServiceProvider?.GetService<Infrastructure.Interfaces.ISettingsProvider>();
            if (settingsProvider != null)
            {
                var settings = settingsProvider.ReadSettings();
                // Any explicit choice is turned into a culture name by ToCultureName; Default
                // writes an empty value instead.
                if (settings.ViewerLanguage != Infrastructure.Enums.Languages.Default)
                {
                    Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = settings.ViewerLanguage.ToCultureName();
                }
                else
                {
                    Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = string.Empty;
                }
            }
        }

        private void InitServices()
        {
            var collection = new Microsoft.Extensions.DependencyInjection.ServiceCollection();

            _ = collection.AddLogging(builder => builder.AddNLog());
            _ = collection.AddSingleton<Infrastructure.Interfaces.IXmlProcessor, XmlProcessor.XmlProcessor>();
            _ = collection.AddSingleton<Infrastructure.Interfaces.ISettingsProvider, Provider.SettingsProvider>();
            _ = collection.AddSingleton<MvvmGen.Events.IEventAggregator, MvvmGen.Events.EventAggregator>();
            _ = collection.AddSingleton<Infrastructure.Interfaces.IProtocolLocalization, Provider.LocalizationProvider>();
            _ = collection.AddSingleton<Infrastructure.Interfaces.IResourceLoader, Provider.ResourceProvider>();
            _ = collection.AddSingleton<Infrastructure.Interfaces.IInfrastructure, Provider.Infrastructure>();

            _ = collection.AddSingleton<ViewModels.ViewModel.MainPageViewModel>();
            _ = collection.AddSingleton<ViewModels.ViewModel.SettingsPageViewModel>();
            _ = collection.AddSingleton<ViewModels.ViewModel.CustomizeTemplatesViewModel>();
            _ = collection.AddSingleton<ViewModels.ViewModel.XslVariablesDialogViewModel>();
            _ = collection.AddSingleton<ViewModels.ViewModel.QueryPageViewModel>();

            _ = collection.AddSingleton<MainWindow>();

            // These factories read m_Window when the service is resolved, not when it is
            // registered; m_Window is set only after the container is built, so resolving them
            // earlier passes null content.
            _ = collection.AddTransient<Infrastructure.Interfaces.IMessageService>(_ => new Dialogs.MessageDialog(m_Window?.Content));
            _ = collection.AddTransient<Infrastructure.Interfaces.IVariablesDialogService>(_ => new Dialogs.XslVariablesDialog(m_Window?.Content));

            // Maps the interface onto the registered MainWindow singleton instead of creating a
            // second window.
            _ = collection.AddSingleton<Infrastructure.Interfaces.IPickFile>(s => s.GetService<MainWindow>()!);

            ServiceProvider = collection.BuildServiceProvider();
        }

        private void LogUnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            // Only logs; Handled is not set, so the exception keeps its default outcome.
            m_Logger?.LogError($"Unhandled exception: {e.Exception}");
        }
    }
}
