using CyneRa.PelleRio;
using VelteVik.Infrastructure.Enums;
using VelteVik.ViewModels.Events;

namespace VelteVik.ViewModels.Tests;

public class QueryPageViewModelTests
{
    [Fact]
    public void FindReportsTheLibrarysRefusal()
    {
        using var host = new TestHost();
        var viewModel = host.QueryPage();
        var refusal = Assert.Throws<TypeInitializationException>(AwnFactory.CreateAwnService);

        viewModel.LicensePlate = "HB-VV 123";
        viewModel.FindCommand.Execute(null);

        Assert.Equal(refusal.InnerException!.Message, viewModel.QueryStatus);
        Assert.Empty(viewModel.ResultHistory);
    }

    [Fact]
    public void GoBackReturnsToTheMainPage()
    {
        using var host = new TestHost();

        host.QueryPage().GoBackCommand.Execute(null);

        Assert.Equal(new NavigationEvent(Pages.MainPage), Assert.Single(host.Events));
    }
}
