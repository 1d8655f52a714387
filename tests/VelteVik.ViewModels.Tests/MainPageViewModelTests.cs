using VelteVik.Core.Tests;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.Events;
using VelteVik.ViewModels.ViewModel;

namespace VelteVik.ViewModels.Tests;

public class MainPageViewModelTests : IDisposable
{
    private const string Brake = """
        <RESULTSHEADER><COUNTRY><LANGUAGE>ENGLISH</LANGUAGE></COUNTRY></RESULTSHEADER>
        <RESULT OBJECT="BRAKE" METHOD="ROLLER"><MEAS OBJECT="FORCE_LEFT"><VALUE>2.75</VALUE></MEAS></RESULT>
        """;

    private readonly TestHost m_Host = new();

    public MainPageViewModelTests() => m_Host.SaveSettings(new Settings { WorkshopName = "Werkstatt Nord" });

    public void Dispose() => m_Host.Dispose();

    /// <summary>Opens a file as the user does, through the file picker.</summary>
    private MainPageViewModel Open(string name, string content, MainPageViewModel? viewModel = null)
    {
        viewModel ??= m_Host.MainPage();
        m_Host.PickedFile = m_Host.Files.Write(name, content);
        viewModel.OpenResultCommand.Execute(null);
        return viewModel;
    }

    [Fact]
    public void AResultFileBecomesHtmlWrittenToTheFileItsUriNames()
    {
        var viewModel = Open("result.xml", TestFiles.Result(Brake));

        Assert.True(viewModel.ResultLoaded);
        Assert.Equal("result.xml", viewModel.CurrentlyViewing);
        Assert.Equal(viewModel.CreatedHtml, File.ReadAllText(viewModel.Uri!.LocalPath));
        Assert.Contains("FORCE_LEFT", viewModel.CreatedHtml);
        Assert.Contains("Werkstatt Nord", viewModel.CreatedHtml);
        Assert.Contains("Test result (en-GB)", viewModel.CreatedHtml);
        Assert.Equal(new HtmlCreatedEvent(viewModel.CreatedHtml!), Assert.Single(m_Host.Events));
        Assert.Equal(["generic"], viewModel.Templates!.Select(t => t.Description));
        Assert.Empty(m_Host.Messages);
    }

    [Theory]
    [InlineData("page.html", "<!DOCTYPE html>\n<html><body>saved</body></html>")]
    [InlineData("report.pdf", "%PDF-1.7\n")]
    public void AnHtmlOrPdfFileIsShownAsItIs(string name, string content)
    {
        var viewModel = Open(name, content);

        Assert.Equal(new Uri(m_Host.PickedFile), viewModel.Uri);
        Assert.False(viewModel.ResultLoaded);
        Assert.Empty(m_Host.Events);
        Assert.Empty(m_Host.Messages);
    }

    [Theory]
    [InlineData("", "Information: EmptyFile")]
    [InlineData("plain text", "Information: UnknownFile")]
    public void AnEmptyOrUnknownFileGivesItsMessage(string content, string message)
    {
        var viewModel = Open("file.xml", content);

        Assert.Equal(message, Assert.Single(m_Host.Messages));
        Assert.Null(viewModel.Uri);
        Assert.Empty(m_Host.Events);
    }

    [Fact]
    public void ChoosingAnotherTemplateTransformsTheFileAgainWithIt()
    {
        // a duplicate of the generic template for brake results, without the address
        var duplicate = new Template(m_Host.Templates.Items[0], m_Host) { Object = "BRAKE" };
        duplicate.ConfigurationOverrides["ShowAddress"] = "0";
        m_Host.Templates.Items.Add(duplicate);
        var viewModel = Open("result.xml", TestFiles.Result(Brake));
        var first = viewModel.CreatedHtml;

        viewModel.SelectedTemplateIndex = 1;

        Assert.Equal(["BRAKE [UserTemplate]", "generic"], viewModel.Templates!.Select(t => t.Description));
        Assert.DoesNotContain("Werkstatt Nord", first);
        Assert.Contains("Werkstatt Nord", viewModel.CreatedHtml);
        Assert.Equal(viewModel.CreatedHtml, File.ReadAllText(viewModel.Uri!.LocalPath));
        Assert.Equal(2, m_Host.Events.Count);
    }

    [Fact]
    public void AResultFileThatNamesItsTemplateIsTransformedWithItFirst()
    {
        var own = m_Host.Files.Write("own.xsl", """
            <xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
              <xsl:output method="text"/>
              <xsl:template match="/">own <xsl:value-of select="//RESULT/@OBJECT"/></xsl:template>
            </xsl:stylesheet>
            """);

        var viewModel = Open("result.xml", TestFiles.Result(Brake, $"<?xml-stylesheet type=\"text/xsl\" href=\"{own}\"?>"));

        Assert.Equal("own BRAKE", viewModel.CreatedHtml);
        Assert.Equal([TemplateType.Company, TemplateType.System], viewModel.Templates!.Select(t => t.Type));
    }

    [Fact]
    public void ABrokenResultFileGivesTheError()
    {
        var viewModel = Open("result.xml", "<?xml version=\"1.0\"?>\n<RESULTS><RESULT OBJECT=\"BRAKE\">");

        Assert.StartsWith("Error: ", Assert.Single(m_Host.Messages));
        Assert.False(viewModel.ResultLoaded);
        Assert.Empty(m_Host.Events);
    }
}
