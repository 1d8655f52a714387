/*
 * Hosts the app's navigation Frame, turning navigation and language-change events from the event
 * aggregator into frame navigation and language overrides. It restores window position, size and
 * maximized state from the settings provider at startup and saves them again on closing. Files
 * arrive by drag and drop (XML only) or through the file picker. Dropped files reach the
 * MainPageViewModel resolved from App.ServiceProvider, which opens them at once or after
 * navigating to MainPage. The constructor configures the AppWindow before registering with the
 * aggregator, so registration is the last step.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MvvmGen.Events;
using WinRT.Interop;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Pages;
using VelteVik.ViewModels.Events;
using VelteVik.ViewModels.ViewModel;

using static VelteVik.Infrastructure.Enums.LanguagesExtensions;
using Windows.Graphics;
using Windows.Storage;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;

namespace VelteVik
{
    sealed partial class MainWindow : Window, IEventSubscriber<NavigationEvent, LanguageChangedEvent>, IPickFile
    {
        private readonly ILogger<MainWindow> m_Logger;
        private readonly ISettingsProvider m_SettingsProvider;

        public MainWindow(IEventAggregator eventAggregator, ILogger<MainWindow> logger,
            ISettingsProvider settingsProvider)
        {
            m_Logger = logger;
            m_SettingsProvider = settingsProvider;

            m_Logger.LogDebug("> MainWindow");

            InitializeComponent();

            ConfigureAppWindow();

            eventAggregator.RegisterSubscriber(this);

            m_Logger.LogDebug("< MainWindow");
        }

        /// <summary>
        /// For MainPage, a frame with history goes back rather than building a new page, so the
        /// earlier page is restored; any parameter is first written to the view model's
        /// SelectedFile. With no history it navigates fresh. Return always navigates fresh, and an
        /// unknown target throws. The navigation result is only logged.
        /// </summary>
        public void OnEvent(NavigationEvent eventData)
        {
            var isNavigated = false;
            switch (eventData.Target)
            {
                // Go back

                case Infrastructure.Enums.Pages.MainPage:
                    if (Frame.CanGoBack)
                    {
                        isNavigated = true;
                        if (eventData.Parameter != null)
                        {
                            // If neither the provider nor the view model is available, the
                            // parameter is still logged but not applied.
                            var viewModel = App.ServiceProvider?.GetService<MainPageViewModel>();
                            if (viewModel != null)
                                viewModel.SelectedFile = eventData.Parameter;
                            m_Logger.LogDebug("Parameter " + eventData.Parameter);
                        }

                        Frame.GoBack();
                    }
                    else
                        isNavigated = Frame.Navigate(typeof(MainPage));

                    break;

                case Infrastructure.Enums.Pages.Return: isNavigated = Frame.Navigate(typeof(MainPage)); break;
                case Infrastructure.Enums.Pages.Settings: isNavigated = Frame.Navigate(typeof(SettingsPage)); break;
                case Infrastructure.Enums.Pages.History: isNavigated = Frame.Navigate(typeof(QueryPage)); break;
                case Infrastructure.Enums.Pages.CustomizeTemplates: isNavigated = Frame.Navigate(typeof(CustomizeTemplatesPage)); break;
                default: throw new ArgumentOutOfRangeException();
            }

            m_Logger.LogDebug($"{eventData.Target} {isNavigated}");
        }

        /// <summary>
        /// The Default language sets an empty override, which clears it so the system language
        /// applies again.
        /// </summary>
        public void OnEvent(LanguageChangedEvent eventData)
        {
            m_Logger.LogDebug($"Language changed {eventData.Language}");

            if (eventData.Language != Languages.Default)
                Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = eventData.Language.ToCultureName();
            else
                Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = string.Empty;
        }

        /// <summary>
        /// Only the presence of storage items is checked here; the .xml filter is applied on drop.
        /// </summary>
        private void MainFrameDragOver(object sender, DragEventArgs e)
        {
            e.AcceptedOperation = e.DataView.Contains(StandardDataFormats.StorageItems)
                ? DataPackageOperation.Copy
                : DataPackageOperation.None;
        }

        private async void MainFrameDrop(object sender, DragEventArgs e)
        {
            if (!e.DataView.Contains(StandardDataFormats.StorageItems))
            {
                e.AcceptedOperation = DataPackageOperation.None;
                return;
            }

            var items = await e.DataView.GetStorageItemsAsync();
            // Picks the first file whose extension is .xml ignoring case and skips folders and
            // other files, so dropping a.txt and B.XML together opens B.XML.
            var file = items.OfType<StorageFile>().FirstOrDefault(item =>
                string.Equals(item.FileType, ".xml", StringComparison.OrdinalIgnoreCase));
            if (file == null)
            {
                e.AcceptedOperation = DataPackageOperation.None;
                return;
            }

            OpenSelectedFile(file.Path);
            e.AcceptedOperation = DataPackageOperation.Copy;
        }


        /// <summary>
        /// Set by ConfigureAppWindow and read again when the window closes.
        /// </summary>
        private AppWindow? m_AppWindow;
        /// <summary>
        /// Makes sure the saved maximized state is applied only on the first activation where an
        /// OverlappedPresenter exists.
        /// </summary>
        private bool m_Initialized;

        private void ConfigureAppWindow()
        {
            m_AppWindow = GetAppWindowForCurrentWindow()!;
            m_AppWindow.Title = "CyleTor-Viewer";
            m_AppWindow.SetIcon("VelteVikIconWhite.ico");

            // Read values from user settings
            var windowPosition = m_SettingsProvider.ReadAppWindowPosition();
            var windowSize = m_SettingsProvider.ReadAppWindowSize();
            var isMaximized = m_SettingsProvider.ReadAppWindowMaximized();

            // Use values if they are configured correctly
            if (DisplayAreaIsValid(windowPosition.X, windowPosition.Y, isMaximized))
                m_AppWindow.Move(new PointInt32(windowPosition.X, windowPosition.Y));

            // The size is applied only when positive and the stored bottom-right corner is also on
            // a display, for example position (100,100) with size (800,600) checks (900,700). The
            // stored position is used even when the move was skipped.
            if ((windowSize.Width > 0) &&
                (windowSize.Height > 0) &&
                DisplayAreaIsValid(windowPosition.X + windowSize.Width, windowPosition.Y + windowSize.Height, isMaximized))
                m_AppWindow.Resize(new SizeInt32(windowSize.Width, windowSize.Height));

            m_AppWindow.Closing += (s, e) =>
            {
                SavePosition();
            };

            // Maximizing is deferred to the Activated event; if the presenter isn't overlapped,
            // the flag stays false and the next activation tries again.
            Activated += (s, e) =>
            {
                if (!m_Initialized && isMaximized)
                {
                    if (m_AppWindow.Presenter is OverlappedPresenter presenter)
                    {
                        presenter.Maximize();
                        m_Initialized = true;
                    }
                }
            };
        }

        /// <summary>
        /// With DisplayAreaFallback.None, a point on no display yields null. For a maximized window
        /// a second try nudges the point 16 pixels inward: x = -8 becomes 8, x = 1928 becomes 1912.
        /// A display whose id value is 0 also counts as invalid.
        /// </summary>
        private bool DisplayAreaIsValid(int x, int y, bool maximized)
        {
            var displayArea = DisplayArea.GetFromPoint(new PointInt32(x, y), DisplayAreaFallback.None);
            if (displayArea == null && maximized)
            {
                // Move window in unscaled positions
                x += (x <= -8) ? 16 : -16;
                y += (y <= -8) ? 16 : -16;
                displayArea = DisplayArea.GetFromPoint(new PointInt32(x, y), DisplayAreaFallback.None);
            }

            return displayArea != null && (displayArea.DisplayId.Value != 0);
        }

        private AppWindow GetAppWindowForCurrentWindow()
        {
            return AppWindow.GetFromWindowId(Microsoft.UI.Win32Interop.GetWindowIdFromWindow(WinRT.Interop.WindowNative.GetWindowHandle(this)));
        }

        /// <summary>
        /// Returns silently if the file doesn't exist or no view model can be resolved. Otherwise
        /// the file is queued and opened at once when MainPage is shown; if not, the frame
        /// navigates to MainPage and the file stays queued in the view model.
        /// </summary>
        private void OpenSelectedFile(string file)
        {
            if (!File.Exists(file))
                return;

            var viewModel = App.ServiceProvider?.GetService<MainPageViewModel>();
            if (viewModel == null)
                return;

            viewModel.QueueSelectedFile(file);
            m_Logger.LogDebug("Dropped file {file}", file);

            if (Frame.Content is MainPage)
                viewModel.OpenSelectedFile();
            else
                Frame.Navigate(typeof(MainPage));
        }

        /// <summary>
        /// Runs on AppWindow.Closing. It first reapplies the language from the stored settings. A
        /// minimized window is not saved, so its off-screen geometry never replaces the last good
        /// values.
        /// </summary>
        private void SavePosition()
        {
            OnEvent(new LanguageChangedEvent(m_SettingsProvider.ReadSettings().ViewerLanguage));
            m_Logger.LogDebug("saving");

            if (m_AppWindow?.Presenter is OverlappedPresenter presenter && presenter.State != OverlappedPresenterState.Minimized)
            {
                // Persist values to user settings
                var windowSize = new Size(m_AppWindow.Size.Width, m_AppWindow.Size.Height);
                var windowPosition = new Point(m_AppWindow.Position.X, m_AppWindow.Position.Y);
                m_SettingsProvider.SaveSizeAndPosition(windowSize, windowPosition, presenter.State == OverlappedPresenterState.Maximized);
                m_Logger.LogDebug("saved");
            }
        }

        /// <summary>
        /// A desktop WinUI picker must be tied to the window handle before use. Accepts .xml, .awn
        /// and .cyletor, and returns null when the user cancels.
        /// </summary>
        public async Task<string?> SelectFileAsync()
        {
            var picker = new FileOpenPicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary };
            var hwnd = WindowNative.GetWindowHandle(this);
            InitializeWithWindow.Initialize(picker, hwnd);
            picker.FileTypeFilter.Add(".xml");
            picker.FileTypeFilter.Add(".awn");
            picker.FileTypeFilter.Add(".cyletor");

            var file = await picker.PickSingleFileAsync();
            return file?.Path;
        }
    }
}
