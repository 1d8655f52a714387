using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.Events;

namespace VelteVik.ViewModels.Tests;

public class SettingsPageViewModelTests
{
    [Fact]
    public void SaveStoresTheSettingsAndAnnouncesTheViewerLanguage()
    {
        using var host = new TestHost();
        host.SaveSettings(new Settings { ProtocolLanguage = Languages.German, WorkshopName = "Werkstatt Nord" });
        var viewModel = host.SettingsPage();
        Assert.Equal((Languages.German, "Werkstatt Nord"),
            (viewModel.ProtocolLanguages[viewModel.ProtocolLanguageIndex], viewModel.WorkshopName));

        viewModel.ViewerLanguageIndex = Array.IndexOf(viewModel.ViewerLanguages, Languages.French);
        viewModel.WorkshopTelephone = "0421 55";
        viewModel.SaveCommand.Execute(null);

        var saved = host.ReadSettings();
        Assert.Equal((Languages.German, Languages.French, "Werkstatt Nord", "0421 55"),
            (saved.ProtocolLanguage, saved.ViewerLanguage, saved.WorkshopName, saved.WorkshopTelephone));
        Assert.Equal(new LanguageChangedEvent(Languages.French), Assert.Single(host.Events));
    }
}
