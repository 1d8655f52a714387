using System.Globalization;
using System.Xml;
using Microsoft.Extensions.Logging.Abstractions;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;

namespace VelteVik.Core.Tests;

public class XmlProcessorTests : IDisposable
{
    private readonly TestFiles m_Files = new();
    private readonly XmlProcessor.XmlProcessor m_Processor = new(NullLogger<XmlProcessor.XmlProcessor>.Instance);

    public void Dispose() => m_Files.Dispose();

    /// <summary>Loads a result file and returns the document as the transformation sees it.</summary>
    private XmlDocument Load(string results, string header = "")
    {
        Assert.True(m_Processor.LoadResultXml(m_Files.Write("result.xml", TestFiles.Result(results, header)), out _, out _, out _, out _));
        var copy = new Template(m_Files.Write("copy.xsl", """
            <xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
              <xsl:output method="xml"/>
              <xsl:template match="/"><xsl:copy-of select="."/></xsl:template>
            </xsl:stylesheet>
            """), "", "", "", "copy", TemplateType.User, null);
        var document = new XmlDocument();
        document.LoadXml(m_Processor.TransformToHtmlString(copy, new Dictionary<string, string>()));
        return document;
    }

    [Fact]
    public void DatesAreWrittenInTheCultureOfTheResultLanguage()
    {
        var document = Load("""
            <RESULTSHEADER><COUNTRY><LANGUAGE>GERMAN</LANGUAGE></COUNTRY><VEHICLE><DATA>
              <REGISTRATION_DATE>2024-03-15</REGISTRATION_DATE><LAST_REGISTRATION_DATE>unknown</LAST_REGISTRATION_DATE>
            </DATA></VEHICLE></RESULTSHEADER>
            <RESULT OBJECT="BRAKE"><HEADER><START_TEST>2024-03-15T10:30:00</START_TEST><END_TEST>2024-03-15T10:45:00</END_TEST></HEADER></RESULT>
            """);

        Assert.Equal("15.03.2024", document.SelectSingleNode("//REGISTRATION_DATE")!.InnerText);
        Assert.Equal("unknown", document.SelectSingleNode("//LAST_REGISTRATION_DATE")!.InnerText);
        Assert.Equal("15.03.2024 10:30", document.SelectSingleNode("//START_TEST")!.InnerText);
        Assert.Equal("15.03.2024 10:45", document.SelectSingleNode("//END_TEST")!.InnerText);
    }

    [Fact]
    public void ARegistrationDateKeepsItsDayWestOfUtc()
    {
        var zone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", "America/New_York");
        TimeZoneInfo.ClearCachedData();
        try
        {
            Assert.True(TimeZoneInfo.Local.BaseUtcOffset < TimeSpan.Zero);
            var document = Load("""
                <RESULTSHEADER><COUNTRY><LANGUAGE>GERMAN</LANGUAGE></COUNTRY><VEHICLE><DATA>
                  <REGISTRATION_DATE>2024-03-15</REGISTRATION_DATE></DATA></VEHICLE></RESULTSHEADER><RESULT OBJECT="BRAKE"/>
                """);

            Assert.Equal("15.03.2024", document.SelectSingleNode("//REGISTRATION_DATE")!.InnerText);
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
    }

    [Fact]
    public void AFileWithoutLanguageAfterAGermanOneHasItsDatesInTheStartCulture()
    {
        var start = CultureInfo.CurrentUICulture;
        Load("<RESULTSHEADER><COUNTRY><LANGUAGE>GERMAN</LANGUAGE></COUNTRY></RESULTSHEADER><RESULT OBJECT=\"BRAKE\"/>");

        var document = Load("<RESULT OBJECT=\"BRAKE\"><HEADER><START_TEST>2025-01-02T03:04:00</START_TEST></HEADER></RESULT>");

        Assert.Equal(new DateTime(2025, 1, 2, 3, 4, 0).ToString("g", start), document.SelectSingleNode("//START_TEST")!.InnerText);
    }

    [Fact]
    public void ImagesAreWrittenToFilesAndBadOnesLeftAsTheyAre()
    {
        var data = Convert.ToBase64String([1, 2, 3]);
        var document = Load($"""
            <RESULT OBJECT="SAFETY_CHECK">
              <MEAS OBJECT="IMAGE"><VALUE IMAGE="PNG">{data}</VALUE></MEAS>
              <MEAS OBJECT="IMAGE"><VALUE IMAGE="../x">{data}</VALUE></MEAS>
            </RESULT>
            """);

        var values = document.SelectNodes("//MEAS/VALUE")!.Cast<XmlElement>().ToArray();
        var imageFile = Path.Combine(Path.GetTempPath(), "image-0.png");
        Assert.Equal("file://" + imageFile, values[0].InnerText);
        Assert.False(values[0].HasAttribute("IMAGE"));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(imageFile));
        Assert.Equal(data, values[1].InnerText);
        Assert.Equal("../x", values[1].GetAttribute("IMAGE"));
    }

    [Fact]
    public void ObjectMethodAndStylesheetReferenceAreRead()
    {
        var xml = m_Files.Write("one.xml", TestFiles.Result("<RESULT OBJECT=\"NOISE\" METHOD=\"STATIC\"/>",
            "<?xml-stylesheet type=\"text/xsl\" href=\"workshop.xsl\"?>"));
        Assert.True(m_Processor.LoadResultXml(xml, out var resultObject, out var method, out var culture, out var reference));
        Assert.Equal(("NOISE", "STATIC", "", "workshop.xsl"), (resultObject, method, culture, reference));

        var several = m_Files.Write("several.xml", TestFiles.Result("<RESULT OBJECT=\"NOISE\"/><RESULT OBJECT=\"BRAKE\"/>"));
        Assert.True(m_Processor.LoadResultXml(several, out resultObject, out _, out _, out reference));
        Assert.Null(resultObject);
        Assert.Null(reference);

        var none = m_Files.Write("none.xml", TestFiles.Result("<RESULT/>"));
        Assert.False(m_Processor.LoadResultXml(none, out resultObject, out _, out _, out _));

        Assert.ThrowsAny<XmlException>(() => m_Processor.LoadResultXml(m_Files.Write("bad.xml", "<RESULTS>"), out _, out _, out _, out _));
    }

    [Fact]
    public void PathsArePassedToTheTemplate()
    {
        Load("<RESULT OBJECT=\"NOISE\"/>");
        var template = new Template(m_Files.Write("paths.xsl", """
            <xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
              <xsl:output method="text"/>
              <xsl:param name="BasePath"/><xsl:param name="LogoPath"/><xsl:param name="Logo"/>
              <xsl:template match="/"><xsl:value-of select="concat($BasePath, '|', $LogoPath, '|', $Logo)"/></xsl:template>
            </xsl:stylesheet>
            """), "", "", "", "paths", TemplateType.User, null);
        var folderUri = new Uri(m_Files.Folder).AbsoluteUri;

        Assert.Equal($"{folderUri}|{folderUri}/Logos|", m_Processor.TransformToHtmlString(template, new Dictionary<string, string>()));

        var logo = m_Files.Write("logo.png", "");
        Assert.Equal($"{folderUri}|{m_Files.Folder}|logo.png",
            m_Processor.TransformToHtmlString(template, new Dictionary<string, string> { ["Logo"] = logo }));
        Assert.Equal($"{folderUri}|{folderUri}/Logos|missing.png",
            m_Processor.TransformToHtmlString(template, new Dictionary<string, string> { ["Logo"] = "missing.png" }));

        var missing = new Template(Path.Combine(m_Files.Folder, "missing.xsl"), "", "", "", "missing", TemplateType.User, null);
        Assert.Equal(string.Empty, m_Processor.TransformToHtmlString(missing, new Dictionary<string, string>()));
    }
}
