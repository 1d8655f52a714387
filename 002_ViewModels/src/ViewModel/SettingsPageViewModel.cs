using System;
using System.Reflection;
using MvvmGen;
using MvvmGen.Events;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.Events;

namespace VelteVik.ViewModels.ViewModel;

/// <summary>
/// The settings page: the protocol and viewer languages and the workshop's address, edited in the
/// Settings that the settings provider reads and saves.
/// </summary>
[ViewModel(ModelType = typeof(Settings))]
[Inject(typeof(IInfrastructure))]
[Inject(typeof(IEventAggregator))]
public partial class SettingsPageViewModel
{
    public Languages[] ProtocolLanguages { get; } = Enum.GetValues<Languages>();

    public Languages[] ViewerLanguages { get; } = Enum.GetValues<Languages>();

    public Languages ProtocolLanguage => Model.ProtocolLanguage;

    public int ProtocolLanguageIndex
    {
        get => Array.IndexOf(ProtocolLanguages, Model.ProtocolLanguage);
        set => Model.ProtocolLanguage = ProtocolLanguages[value];
    }

    public int ViewerLanguageIndex
    {
        get => Array.IndexOf(ViewerLanguages, Model.ViewerLanguage);
        set => Model.ViewerLanguage = ViewerLanguages[value];
    }

    public string Version { get; } = Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? string.Empty;

    public string WorkshopName { get => Model.WorkshopName; set => Model.WorkshopName = value; }
    public string WorkshopSupplement { get => Model.WorkshopSupplement; set => Model.WorkshopSupplement = value; }
    public string WorkshopStreet { get => Model.WorkshopStreet; set => Model.WorkshopStreet = value; }
    public string WorkshopZipAndCity { get => Model.WorkshopZipAndCity; set => Model.WorkshopZipAndCity = value; }
    public string WorkshopTelephone { get => Model.WorkshopTelephone; set => Model.WorkshopTelephone = value; }
    public string WorkshopTelefax { get => Model.WorkshopTelefax; set => Model.WorkshopTelefax = value; }
    public string WorkshopWeb { get => Model.WorkshopWeb; set => Model.WorkshopWeb = value; }
    public string WorkshopEmail { get => Model.WorkshopEmail; set => Model.WorkshopEmail = value; }

    [Command]
    private void Save()
    {
        Infrastructure.SettingsProvider.SaveSettings(Model);
        EventAggregator.Publish(new LanguageChangedEvent(Model.ViewerLanguage));
    }

    [Command]
    private void GoBack()
    {
        EventAggregator.Publish(new NavigationEvent(Pages.MainPage));
    }

    [Command]
    private async void ShowReleaseNotes()
    {
        await Windows.System.Launcher.LaunchUriAsync(new Uri(Web.ReleaseNotesUrl));
    }

    partial void OnInitialize()
    {
        Model = Infrastructure.SettingsProvider.ReadSettings();
    }
}
