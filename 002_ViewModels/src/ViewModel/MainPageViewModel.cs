/*
 * Drives a page that shows a chosen file in a web view. A path is first queued into SelectedFile,
 * which only accepts paths that exist; OpenSelectedFile then copies it into CurrentFile, and that
 * property's generated setter runs StartProcessing, which resets the template index to 0 and calls
 * ProcessFile. ProcessFile sorts the file by type: HTML and PDF paths become the Uri directly,
 * while XML is turned into HTML with a matching stylesheet, written to a temp file and then shown.
 * After each successful load, m_CurrentFile is cleared so that a later template change can process
 * SelectedFile again with the new index.
 */
using MvvmGen;
using MvvmGen.Events;
using MvvmGen.ViewModels;
using Microsoft.Extensions.Logging;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.Events;
using VelteVik.XmlProcessor;
using IResourceLoader = VelteVik.Infrastructure.Interfaces.IResourceLoader;

namespace VelteVik.ViewModels.ViewModel;

[ViewModel]
[Inject(typeof(IResourceLoader))]
[Inject(typeof(IMessageService))]
[Inject(typeof(IInfrastructure))]
[Inject(typeof(IEventAggregator))]
[Inject(typeof(IXmlProcessor))]
[Inject(typeof(IProtocolLocalization))]
[Inject(typeof(ILogger<MainPageViewModel>))]
[Inject(typeof(IPickFile))]
public partial class MainPageViewModel : ViewModelBase
{
  #region private reference
  /// <summary>
  /// Built in OnInitialize from the infrastructure templates and used by ProcessXmlFile to find the
  /// stylesheets that match a loaded result.
  /// </summary>
  private IMappingHandler? m_MappingHandler;
  /// <summary>
  /// Path of the last temp HTML written by LoadFromFile, deleted when the next one is written, so
  /// at most one such file is kept.
  /// </summary>
  private string? m_HtmlFile;

  #endregion private reference

  #region Fields
  [Property]
  private string? m_CreatedHtml;

  /// <summary>
  /// Assigning the property starts processing, so code that must not trigger it writes
  /// m_CurrentFile directly.
  /// </summary>
  [Property, PropertyCallMethod(nameof(StartProcessing))]
  private string? m_CurrentFile;

  [Property]
  private string? m_CurrentlyViewing;

  [Property]
  private bool m_ResultLoaded;

  [Property]
  private string? m_SelectedFile;

  /// <summary>
  /// Changing the index through the property calls StylesheetChanged, which reprocesses the queued
  /// file with the newly chosen template.
  /// </summary>
  [Property, PropertyCallMethod(nameof(StylesheetChanged))]
  private int m_SelectedTemplateIndex;

  [Property]
  private List<Template>? m_Templates;

  [Property]
  private Uri? m_Uri;

  [Property]
  private Microsoft.UI.Xaml.Controls.WebView2? m_WebView2;

  #endregion Fields

  #region Command Handler

  partial void OnInitialize()
  {
    // Zugriff auf Logger erfolgt über das Property, das durch die Attribute generiert wird
    Logger?.LogDebug("init");

    Templates = new List<Template>();
    // Set through the backing field so StylesheetChanged does not run; StartProcessing sets it to
    // 0 before any transform uses it.
    m_SelectedTemplateIndex = -1;

    m_MappingHandler = new TemplateHandler(Infrastructure.Templates);

    // handle command line
    if (!HandleCommandLine())
    {
      // Both branches only queue a file; nothing is shown until OpenSelectedFile assigns
      // CurrentFile.
      LoadDefaultHtml();
    }
  }

  /// <summary>
  /// open a file selection dialog for local pc selection.
  /// </summary>
  [Command]
  private async void OpenResult()
  {
    var file = await PickFile.SelectFileAsync();

    if (file != null)
    {
      // OpenSelectedFile acts on whatever SelectedFile holds after the queue attempt.
      QueueSelectedFile(file);
      OpenSelectedFile();
    }
  }

  [Command]
  private void OpenSettings()
  {
    Logger?.LogDebug($"Publish NavigationEvent {Pages.Settings}");
    EventAggregator?.Publish(new NavigationEvent(Pages.Settings, null));
  }

  [Command]
  private void OpenCustomizeTemplates()
  {
    Logger?.LogDebug($"Publish NavigationEvent {Pages.CustomizeTemplates}");
    EventAggregator?.Publish(new NavigationEvent(Pages.CustomizeTemplates, null));
  }

  [Command]
  private void OpenHistory()
  {
    Logger?.LogDebug($"Publish HtmlCreatedEvent {Pages.History}");
    EventAggregator?.Publish(new NavigationEvent(Pages.History, null));
  }

  public void OpenSelectedFile()
  {
    if (!string.IsNullOrEmpty(SelectedFile))
    {
      Logger?.LogDebug("CurrentFile={file}", SelectedFile);
      // This assignment runs StartProcessing and with it ProcessFile.
      CurrentFile = SelectedFile;
    }
  }

  public void QueueSelectedFile(string file)
  {
    if (File.Exists(file))
    {
      Logger?.LogDebug("SelectedFile={file}", file);
      SelectedFile = file;
    }
  }

  #endregion Command Handler

  #region Method Section
  private void StylesheetChanged()
  {
    // Only runs when a previous load has cleared CurrentFile. Writing the backing field skips
    // StartProcessing, so the index just chosen is kept instead of reset to 0.
    if (string.IsNullOrEmpty(CurrentFile) && !string.IsNullOrEmpty(SelectedFile))
    {
      m_CurrentFile = SelectedFile;
      ProcessFile();
    }
  }

  private void ProcessFile()
  {
    // A path that does not exist falls through with ResultLoaded false and no message.
    ResultLoaded = false;

    // only possible to process when file exists
    if (File.Exists(CurrentFile))
    {
      var fileTypeChecker = new FileCheck(CurrentFile);

      switch (fileTypeChecker.Type)
      {
        case FileCheck.FType.Empty:
          Logger?.LogDebug("empty file, can't process...");
          MessageService.ShowMessage(ResourceLoader.GetString("Information"), ResourceLoader.GetString("EmptyFile"));
          break;

        case FileCheck.FType.Unknown:
          Logger?.LogDebug("unknown file type, can't process...");
          MessageService.ShowMessage(ResourceLoader.GetString("Information"), ResourceLoader.GetString("UnknownFile"));
          break;

        case FileCheck.FType.Html:
          ProcessHtml();
          break;

        case FileCheck.FType.Xml:
          ProcessXmlFile();
          break;

        case FileCheck.FType.Pdf:
          ProcessPdfFile();
          break;
      }
    }
  }

  private void AssignStylesheets(ProcessingParameters parameters)
  {
    if (Templates != null)
    {
      Templates.Clear();
      foreach (var stylesheet in parameters.Stylesheets)
      {
        Templates.Add(stylesheet);
      }
    }
  }

  private void ProcessHtml()
  {
    // loads html if it exists
    Logger?.LogDebug("loading HTML file " + CurrentFile);
    Uri = new Uri(CurrentFile);
    ResultLoaded = false;
    // Cleared without triggering processing, so a later template change can reload SelectedFile.
    m_CurrentFile = string.Empty;
  }

  private void ProcessPdfFile()
  {
    // Collapses doubled separators before building the Uri, e.g. @"C:\\docs\a.pdf" becomes
    // @"C:\docs\a.pdf".
    var pdfFile = CurrentFile.Replace(@"\\", @"\");

    pdfFile = pdfFile.Replace(@"//", "/");
    Logger?.LogDebug("loading PDF file " + pdfFile);
    Uri = new Uri(pdfFile);
    m_CurrentFile = string.Empty;
  }

  private void ProcessXmlFile()
  {
    // loading xml file
    try
    {
      CurrentlyViewing = Path.GetFileName(CurrentFile)!;

      // When loading returns false, nothing further happens and no message is shown.
      if (XmlProcessor!.LoadResultXml(CurrentFile!, out var resultObject, out var resultMethod, out var cultureName, out var styleSheetReference))
      {
        // determine matching templates
        var parameters = m_MappingHandler!.GetMatchingStylesheets(resultObject, resultMethod, null);

        parameters.InsertTemplateReference(styleSheetReference); // if template is referenced within the search result
        // Merged in this order: localized strings for the result's culture, the user's address,
        // then the overrides of the selected template.
        MergeResourceStrings(parameters, cultureName);
        // Refills the bound Templates list with the same stylesheets, so the picker's index lines
        // up with parameters.Stylesheets.
        AssignStylesheets(parameters);

        // The index is 0 after StartProcessing, or the one picked when the change came through
        // StylesheetChanged.
        CreatedHtml = XmlProcessor.TransformToHtmlString(parameters.Stylesheets[SelectedTemplateIndex], parameters.ParameterOverrides);

        Logger?.LogDebug("Publish HtmlCreatedEvent");
        EventAggregator?.Publish(new HtmlCreatedEvent(CreatedHtml));
        LoadFromFile();
        // Only cleared on success; after an exception CurrentFile keeps the failing path.
        m_CurrentFile = string.Empty;
      }
    }
    catch (Exception ex)
    {
      Logger?.LogError(ex.Message);
      MessageService?.ShowMessage(ResourceLoader.GetString("Error"), ex.Message);
      ResultLoaded = false;
    }
  }

  private void LoadFromFile()
  {
    // The new file is written before the old one is deleted, so the view always has a file to
    // point at.
    var tmpFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
    File.WriteAllText(tmpFile, CreatedHtml);
    if (m_HtmlFile != null)
    {
      File.Delete(m_HtmlFile);
    }
    m_HtmlFile = tmpFile;

    // infolog
    Logger?.LogDebug("loading file " + tmpFile);
    Uri = new Uri(tmpFile, UriKind.Absolute);
    // The only place that sets ResultLoaded to true, i.e. only after an XML transform.
    ResultLoaded = true;
  }

  /// <summary>
  /// queue the default html start page of the stylesheet folder
  /// </summary>
  private void LoadDefaultHtml()
  {
    // default.htm is looked up in the stylesheet folder and is skipped silently when it is
    // missing.
    var htmlFile = Path.Combine(Infrastructure.StylesheetFolder, "default.htm"); // startpage default.htm for incoming file

    if (File.Exists(htmlFile))
    {
      QueueSelectedFile(htmlFile);
    }
  }

  private void MergeResourceStrings(ProcessingParameters processingParameters, string culture)
  {
    // try to integrate localization items
    if (ProtocolLocalization != null)
    {
      ProtocolLocalization.CreateDictionary(culture);

      // try to merge html language related strings with existing strings
      processingParameters.MergeDictionary(ProtocolLocalization.LocalizedStrings);
    }

    // user address
    var settings = Infrastructure.SettingsProvider.ReadSettings();
    processingParameters.MergeDictionary(settings.AddressAsDictionary());

    // template overwrite section for stylesheets
    processingParameters.MergeDictionary(processingParameters.Stylesheets[SelectedTemplateIndex].ConfigurationOverrides);
  }

  /// <summary>
  /// Processes the current file with the first template.
  /// File types (HTML, XML, etc.) are checked
  /// </summary>
  private void StartProcessing()
  {
    // select first template
    m_SelectedTemplateIndex = 0;
    ProcessFile();
  }

  private bool HandleCommandLine()
  {
    var cmdLine = Environment.GetCommandLineArgs();

    // Accepts exactly one argument after the executable path, and only when that argument names an
    // existing file.
    if (cmdLine.Length > 1 && cmdLine.Length < 3 && File.Exists(cmdLine[1]))
    {
      QueueSelectedFile(cmdLine[1]);
      return true;
    }

    return false;
  }

  #endregion Method Section
}
