/*
 * Code-behind for a page that hosts a WebView2 browser control and keeps it in step with its view
 * model. The constructor resolves a logger and the view model from App.ServiceProvider, registers
 * the page for HtmlCreatedEvent and edits the WebView2 preferences file. It then starts
 * InitWebView without awaiting it; OnNavigatedTo awaits that stored task before opening the
 * selected file, or shows the DownloadRuntime panel if it fails. A Uri change reaches
 * WebView2.Source only once initialization has finished, and InitWebView applies any Uri that was
 * set earlier. Each HtmlCreatedEvent rebuilds the template flyout, and clicking an item writes its
 * index back to the view model.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using MvvmGen.Events;
using VelteVik.ViewModels.Events;
using ViewModel = VelteVik.ViewModels.ViewModel;

namespace VelteVik.Pages;

public sealed partial class MainPage : Page, IEventSubscriber<HtmlCreatedEvent>
{
    private readonly ILogger<MainPage>? m_Logger;
    private ViewModel.MainPageViewModel ViewModel { get; set; }

    public MainPage()
    {
        // The logger may be null when no service provider exists, so every logging call uses the
        // null-conditional operator.
        m_Logger = App.ServiceProvider?.GetService<ILogger<MainPage>>();
        m_Logger?.LogDebug("ctor");

        InitializeComponent();

        App.ServiceProvider?.GetService<IEventAggregator>()?.RegisterSubscriber(this);

        // This runs before InitWebView starts, so the preferences file is already edited when the
        // WebView2 environment is created.
        FixHeaderFooterEnabled();

        //Without a ServiceProviderServiceExtensions.GetService<T>() call, we don't create the View Model.
        //We need this inside and outside the constructor. Inside we don't care, we just want to create our view model.
        ViewModel = App.ServiceProvider?.GetService<ViewModel.MainPageViewModel>()!;

        ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        // The task is stored rather than awaited, so OnNavigatedTo can wait for it and catch any
        // exception it throws.
        _iniTask = InitWebView();
    }

    public void OnEvent(HtmlCreatedEvent eventData)
    {
        SetTemplates();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        try
        {
            // Awaiting rethrows any failure from InitWebView, such as an environment that cannot
            // be created, which sends control to the catch block.
            await _iniTask;

            if (!string.IsNullOrEmpty(ViewModel.SelectedFile))
            {
                ViewModel.OpenSelectedFile();
            }
        }
        catch (Exception exc)
        {
            m_Logger?.LogError($"{exc}");
            WebView2.Visibility = Visibility.Collapsed;
            DownloadRuntime.Visibility = Visibility.Visible;
        }
    }

    private void SetTemplates()
    {
        m_Logger?.LogDebug(" assigning fly-out");

        // Clearing first keeps repeated HtmlCreatedEvent calls from adding duplicate items.
        TemplateFlyout.Items.Clear();

        int idx = 0;

        //this is not responding too xaml binding. So we will add to flyout in this code.
        //https://learn.microsoft.com/en-us/uwp/api/windows.ui.xaml.controls.primitives.toggleswitch?view=winrt-19041
        foreach (Infrastructure.Model.Template template in ViewModel.Templates)
        {
            ToggleMenuFlyoutItem item = new()
            {
                Text = template.Description,
                Tag = idx
            };
            item.Click += TemplateFlyOutClick;
            // idx is compared before it is incremented, so an item's position matches its Tag. For
            // example, if SelectedTemplateIndex is 2, the third template is checked.
            if (idx++ == ViewModel.SelectedTemplateIndex)
            {
                item.IsChecked = true;
            }

            TemplateFlyout.Items.Add(item);
        }
    }

    private void FixHeaderFooterEnabled()
    {
        //https://github.com/MicrosoftEdge/WebView2Feedback/issues/781
        string filePath = Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, $"EBWebView\\Default\\Preferences");

        if (File.Exists(filePath))
        {
            string fileText = File.ReadAllText(filePath);
            // The search text includes backslash-escaped quotes, matching how the setting is
            // stored inside the file; the file is rewritten only when the true value is found.
            if (fileText.Contains("\\\"isHeaderFooterEnabled\\\":true"))
            {
                fileText = fileText.Replace("\\\"isHeaderFooterEnabled\\\":true", "\\\"isHeaderFooterEnabled\\\":false");
                File.WriteAllText(filePath, fileText);
            }
        }
    }

    private void TemplateFlyOutClick(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem item)
        {
            // The cast holds because SetTemplates stores an int index in each item's Tag.
            ViewModel.SelectedTemplateIndex = (int)item.Tag;
        }
    }

    readonly Task _iniTask;
    bool _webViewInitialized;

    private async Task InitWebView()
    {
        CoreWebView2EnvironmentOptions options = new()
        {
            AdditionalBrowserArguments = "--disable-features=msSmartScreenProtection"
        };

        // Passing null for the browser and user data folders selects the default locations.
        CoreWebView2Environment env = await CoreWebView2Environment.CreateWithOptionsAsync(null, null, options);
        await WebView2.EnsureCoreWebView2Async(env);

        WebView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
        WebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;
        WebView2.CoreWebView2.Settings.IsStatusBarEnabled = false;
        WebView2.CoreWebView2.Settings.HiddenPdfToolbarItems =
            CoreWebView2PdfToolbarItems.Save | CoreWebView2PdfToolbarItems.SaveAs;

        m_Logger?.LogDebug("EnsureCoreWebView2Async");

        // Once this flag is set, ViewModel_PropertyChanged assigns new Uri values directly; the
        // check below picks up a Uri that was set before this point.
        _webViewInitialized = true;

        if (ViewModel.Uri != null)
        {
            WebView2.Source = ViewModel.Uri;
        }
    }

    /// <summary>
    /// This needs CoreWebView2, which exists only after InitWebView has completed.
    /// </summary>
    private void OpenPrintDialog(object sender, RoutedEventArgs e) => WebView2.CoreWebView2.ShowPrintUI(CoreWebView2PrintDialogKind.Browser);
    private async void PrintDefault(SplitButton sender, SplitButtonClickEventArgs args)
    {
        //https://github.com/microsoftedge/webview2feedback/issues/2365#issuecomment-1895487826
        CoreWebView2PrintSettings settings = WebView2.CoreWebView2.Environment.CreatePrintSettings();
        settings.ShouldPrintBackgrounds = false;
        settings.ShouldPrintHeaderAndFooter = false;
        // PrintAsync prints with these settings and shows no dialog, unlike OpenPrintDialog.
        await WebView2.CoreWebView2.PrintAsync(settings);
    }

    private void ViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The property name is matched as a string literal, so renaming Uri in the view model
        // would silently stop navigation.
        if (e.PropertyName == "Uri" && _webViewInitialized && ViewModel.Uri != null)
        {
            WebView2.Source = ViewModel.Uri;
        }
    }
}
