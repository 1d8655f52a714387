using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;

namespace VelteVik.Core.Tests;

public class ConfigurationTests
{
    [Fact]
    public void TheDefaultsOfATemplateAreItsConfigParams()
    {
        var reader = new XslConfigurationReader();
        var configFolder = Path.Combine(TestFiles.Stylesheets, FileNames.ConfigSubDirectory);

        var defaults = reader.GetDefaultParams(configFolder, Path.Combine(TestFiles.Stylesheets, FileNames.DefaultXsl));

        Assert.Equal(new Dictionary<string, string> { ["Logo"] = "", ["ShowAddress"] = "1", ["ShowImages"] = "1" }, defaults);
        Assert.Empty(reader.GetDefaultParams(configFolder, "unknown.xsl"));
    }

    [Fact]
    public void MergingReplacesAndAdds()
    {
        var parameters = new ProcessingParameters([], new Dictionary<string, string> { ["Logo"] = "a.png", ["Phone"] = "1" });

        parameters.MergeDictionary(new Dictionary<string, string> { ["Logo"] = "b.png", ["Fax"] = "2" });

        Assert.Equal(new Dictionary<string, string> { ["Logo"] = "b.png", ["Phone"] = "1", ["Fax"] = "2" }, parameters.ParameterOverrides);
    }

    [Fact]
    public void TemplatesAreWrittenAndReadBack()
    {
        using var files = new TestFiles();
        var path = Path.Combine(files.Folder, FileNames.TemplatesFile);
        var template = new Template("/xsl/brake.xsl", "BRAKE", "ROLLER", "EU", "Brake", TemplateType.SystemDuplicate, null) { IsUsed = true };
        template.ConfigurationOverrides["ShowImages"] = "0";
        var written = new TemplateCollection { Items = { template } };

        new JsonWriter<TemplateCollection>().Write(written, path);
        var read = new JsonReader<TemplateCollection>().Read(path).Items.Single();

        Assert.Contains("\"fileName\": \"brake.xsl\"", File.ReadAllText(path));
        Assert.Equivalent(template, read);
        Assert.Empty(new JsonReader<TemplateCollection>().Read(Path.Combine(files.Folder, "missing.json")).Items);
    }

    [Fact]
    public async Task SettingsAreWrittenAndReadBack()
    {
        using var files = new TestFiles();
        var path = Path.Combine(files.Folder, "settings.json");
        var settings = new Settings { ProtocolLanguage = Languages.Greek, WorkshopName = "Werkstatt", WorkshopEmail = "a@b.c" };

        await new JsonWriter<Settings>().WriteAsync(settings, path);

        Assert.Equivalent(settings, await new JsonReader<Settings>().ReadAsync(path));
        Assert.Equivalent(new Settings(), await new JsonReader<Settings>().ReadAsync(Path.Combine(files.Folder, "missing.json")));
    }
}
