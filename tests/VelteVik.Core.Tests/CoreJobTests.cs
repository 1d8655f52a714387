using Microsoft.Extensions.Logging.Abstractions;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;

namespace VelteVik.Core.Tests;

public class CoreJobTests
{
    [Fact]
    public void ResultXmlBecomesHtmlThroughTheShippedTemplates()
    {
        using var files = new TestFiles();
        var xml = files.Write("result.xml", TestFiles.Result("""
            <RESULTSHEADER><COUNTRY><LANGUAGE>ENGLISH</LANGUAGE></COUNTRY>
              <VEHICLE><DATA><LICENSE_PLATE>HB-VV 123</LICENSE_PLATE></DATA></VEHICLE></RESULTSHEADER>
            <RESULT OBJECT="BRAKE" METHOD="ROLLER"><MEAS OBJECT="FORCE_LEFT"><VALUE>2.75</VALUE><UNIT>kN</UNIT></MEAS></RESULT>
            """));
        var processor = new XmlProcessor.XmlProcessor(NullLogger<XmlProcessor.XmlProcessor>.Instance);

        Assert.True(processor.LoadResultXml(xml, out var resultObject, out var resultMethod, out var culture, out var reference));
        var templates = new JsonReader<TemplateCollection>().Read(Path.Combine(TestFiles.Stylesheets, FileNames.TemplatesFile));
        foreach (var template in templates.Items)
            template.Directory = template.LogoPath = TestFiles.Stylesheets; // as the viewer's Infrastructure does
        var parameters = new XmlProcessor.TemplateHandler(templates).GetMatchingStylesheets(resultObject, resultMethod);
        parameters.InsertTemplateReference(reference);
        parameters.MergeDictionary(new Settings { WorkshopName = "Werkstatt Nord", WorkshopTelephone = "0421 55" }.AddressAsDictionary());
        var html = processor.TransformToHtmlString(parameters.Stylesheets[0], parameters.ParameterOverrides);

        Assert.Equal(("BRAKE", "ROLLER", "en-GB"), (resultObject, resultMethod, culture));
        Assert.Equal(FileNames.DefaultXsl, parameters.Stylesheets[0].FileName);
        Assert.Contains("HB-VV 123", html);
        Assert.Contains("FORCE_LEFT", html);
        Assert.Contains("2.75", html);
        Assert.Contains("Werkstatt Nord", html);
        Assert.Contains("Tel. 0421 55", html);
    }
}
