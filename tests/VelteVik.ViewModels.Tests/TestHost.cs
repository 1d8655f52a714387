using System.Drawing;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmGen.Events;
using VelteVik.Core.Tests;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;
using VelteVik.ViewModels.Events;
using VelteVik.ViewModels.ViewModel;

namespace VelteVik.ViewModels.Tests;

/// <summary>
/// Stands in for the viewer's Windows-bound services (003: Provider/Infrastructure, SettingsProvider, ResourceProvider,
/// LocalizationProvider, the message and parameter dialogs, MainWindow's file picker), keeping its files in a folder
/// of its own, and builds the view models as the app does, on the real EventAggregator and XmlProcessor.
/// It records the messages shown and the events published.
/// </summary>
public sealed class TestHost : IInfrastructure, ISettingsProvider, IResourceLoader, IMessageService, IProtocolLocalization,
    IVariablesDialogService, IPickFile, IEventSubscriber<HtmlCreatedEvent>, IEventSubscriber<LanguageChangedEvent, NavigationEvent>, IDisposable
{
    public TestHost()
    {
        Templates = new JsonReader<TemplateCollection>().Read(Path.Combine(StylesheetFolder, FileNames.TemplatesFile));
        foreach (var template in Templates.Items)
        {
            // as Provider.Infrastructure does with the system templates
            template.Directory = template.LogoPath = StylesheetFolder;
            template.Description = GetString(Path.GetFileNameWithoutExtension(template.FileName));
        }
        EventAggregator.RegisterSubscriber(this);
    }

    public TestFiles Files { get; } = new();
    public EventAggregator EventAggregator { get; } = new();
    public List<object> Events { get; } = [];
    public List<string> Messages { get; } = [];
    public string PickedFile { get; set; } = string.Empty;
    /// <summary>What the parameter dialog answers; null: it is cancelled, and hands back the values it was given.</summary>
    public Dictionary<string, string>? DialogAnswer { get; set; }
    public string TemplatesFile => Path.Combine(Files.Folder, FileNames.TemplatesFile);
    private string SettingsFile => Path.Combine(Files.Folder, "settings.json");

    public MainPageViewModel MainPage() => new(this, this, this, EventAggregator,
        new XmlProcessor.XmlProcessor(NullLogger<XmlProcessor.XmlProcessor>.Instance), this, NullLogger<MainPageViewModel>.Instance, this);

    public CustomizeTemplatesViewModel CustomizeTemplates() =>
        new(this, EventAggregator, this, this, NullLogger<CustomizeTemplatesViewModel>.Instance);

    public SettingsPageViewModel SettingsPage() => new(this, EventAggregator);

    public XslVariablesDialogViewModel XslVariablesDialog() => new(this);

    public QueryPageViewModel QueryPage() => new(EventAggregator, this, NullLogger<QueryPageViewModel>.Instance);

    // IInfrastructure
    public ISettingsProvider SettingsProvider => this;
    public string StylesheetFolder => TestFiles.Stylesheets;
    public TemplateCollection Templates { get; }
    public void WriteMyTemplates() => new JsonWriter<TemplateCollection>().Write(Templates, TemplatesFile);

    // ISettingsProvider
    public Settings ReadSettings() => new JsonReader<Settings>().Read(SettingsFile);
    public Task<Settings> ReadSettingsAsync() => new JsonReader<Settings>().ReadAsync(SettingsFile);
    public void SaveSettings(Settings settings) => new JsonWriter<Settings>().Write(settings, SettingsFile);
    public Task SaveSettingsAsync(Settings settings) => new JsonWriter<Settings>().WriteAsync(settings, SettingsFile);
    public bool ReadAppWindowMaximized() => false;
    public Point ReadAppWindowPosition() => Point.Empty;
    public Size ReadAppWindowSize() => Size.Empty;
    public void SaveSizeAndPosition(Size size, Point position, bool maximized) { }

    // IResourceLoader: a name without a resource stands for itself, as in ResourceProvider
    public string GetString(string resourceName) => resourceName;
    public string GetServiceDescription(string serviceName) => serviceName;

    // IMessageService
    public Task ShowMessage(string title, string message)
    {
        Messages.Add($"{title}: {message}");
        return Task.CompletedTask;
    }

    public Task ShowMessage(object root, string title, string message) => ShowMessage(title, message);

    // IProtocolLocalization
    public Dictionary<string, string> LocalizedStrings { get; } = [];
    public void CreateDictionary(string languageName) => LocalizedStrings["TestResult"] = $"Test result ({languageName})";

    public Task<Dictionary<string, string>?> ShowDialog(Template xslTemplate, Dictionary<string, string> xslVariables) =>
        Task.FromResult<Dictionary<string, string>?>(DialogAnswer ?? xslVariables);

    public Task<string> SelectFileAsync() => Task.FromResult(PickedFile);

    public void OnEvent(HtmlCreatedEvent eventData) => Events.Add(eventData);
    public void OnEvent(LanguageChangedEvent eventData) => Events.Add(eventData);
    public void OnEvent(NavigationEvent eventData) => Events.Add(eventData);

    public void Dispose() => Files.Dispose();
}
