using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using VelteVik.Infrastructure.Enums;

namespace VelteVik
{
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IApplicationOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.VelteVikVtableClasses.VelteVik_AppWinRTTypeDetails))]
    public class App : global::Microsoft.UI.Xaml.Application, global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private Microsoft.Extensions.Logging.ILogger<App>? m_Logger;
        private Microsoft.UI.Xaml.Window? m_Window;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        private global::VelteVik.VelteVik_XamlTypeInfo.XamlMetaDataProvider? __appProvider;

        /// <summary>
        /// App
        /// </summary>

        public App()
        {
            this.InitializeComponent();
            Telerik.Core.LocalizationManager.Instance.StringLoader = new Provider.TelerikStringLoader();
            UnhandledException += LogUnhandledException;
        }

        public static Microsoft.Extensions.DependencyInjection.ServiceProvider? ServiceProvider { get; private set; }

        protected override void OnLaunched(Microsoft.UI.Xaml.LaunchActivatedEventArgs e)
        {
            InitServices();

            m_Logger = ServiceProvider?.GetService<Microsoft.Extensions.Logging.ILogger<App>>();
            m_Logger?.LogInformation("---------------- New log started on {EnvironmentMachineName} ----------------", System.Environment.MachineName);

            m_Window = ServiceProvider?.GetService<MainWindow>();

            SetLanguage();

            if (m_Window != null)
            {
                if (m_Window.Content is Microsoft.UI.Xaml.Controls.Frame rootFrame)
                {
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
                if (settings.ViewerLanguage != Infrastructure.Enums.Languages.Unknown)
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

            _ = collection.AddTransient<Infrastructure.Interfaces.IMessageService>(_ => new Dialogs.MessageDialog(m_Window?.Content));
            _ = collection.AddTransient<Infrastructure.Interfaces.IVariablesDialogService>(_ => new Dialogs.XslVariablesDialog(m_Window?.Content));

            _ = collection.AddSingleton<Infrastructure.Interfaces.IPickFile>(s => s.GetService<MainWindow>()!);

            ServiceProvider = collection.BuildServiceProvider();
        }

        private void LogUnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            m_Logger?.LogError($"Unhandled exception: {e.Exception}");
        }

        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            var resourceLocator0 = new global::System.Uri("ms-appx:///App.xaml");

            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator0);
        }

#pragma warning disable 0169
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::VelteVik.VelteVik_XamlTypeInfo.XamlMetaDataProvider _AppProvider
        {
            get
            {
                if (__appProvider is null)
                {
                    __appProvider = new global::VelteVik.VelteVik_XamlTypeInfo.XamlMetaDataProvider();
                }
                return __appProvider;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            return _AppProvider.GetXamlType(type);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            return _AppProvider.GetXamlType(fullName);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return _AppProvider.GetXmlnsDefinitions();
        }
#pragma warning restore 0169
    }
}
