using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;
using VelteVik.XmlProcessor;

namespace VelteVik.Core.Tests;

public class TemplateHandlerTests
{
    private static Template Make(string file, string obj = "", string method = "", string regulation = "") =>
        new(Path.Combine("/xsl", file), obj, method, regulation, file, TemplateType.System, null);

    private static readonly TemplateHandler Handler = new(new TemplateCollection
    {
        Items =
        {
            Make("generic.xsl"),
            Make("brake.xsl", "BRAKE"),
            Make("brake-roller.xsl", "BRAKE", "ROLLER"),
            Make("brake-eu.xsl", "BRAKE", regulation: "EU"),
            Make("emission.xsl", "EMISSION", "DIESEL"),
        }
    });

    private static string[] Names(IEnumerable<Template> templates) => templates.Select(t => t.FileName).ToArray();

    [Fact]
    public void ObjectMatchesComeFirstAndTheDefaultLast()
    {
        Assert.Equal(["brake.xsl", "brake-roller.xsl", "brake-eu.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("BRAKE")));
        Assert.Equal(["generic.xsl"], Names(Handler.GetSelectedMappings("NOISE")));
        Assert.Equal(["generic.xsl"], Names(Handler.GetSelectedMappings(null!)));
    }

    [Fact]
    public void MethodNarrowsTheMatchesUnlessNoneFits()
    {
        // A template without a method fits every method.
        Assert.Equal(["brake.xsl", "brake-eu.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("BRAKE", "PLATE")));
        Assert.Equal(["brake.xsl", "brake-roller.xsl", "brake-eu.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("BRAKE", "ROLLER_4WD")));
        Assert.Equal(["emission.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("EMISSION", "PETROL")));
    }

    [Fact]
    public void RegulationFallsBackToTemplatesWithoutOne()
    {
        Assert.Equal(["brake-eu.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("BRAKE", regulation: "EU")));
        Assert.Equal(["brake.xsl", "brake-roller.xsl", "generic.xsl"], Names(Handler.GetSelectedMappings("BRAKE", regulation: "US")));
    }

    [Fact]
    public void ATemplateTheFileNamesIsOffered()
    {
        Assert.Equal(["emission.xsl", "brake.xsl", "brake-roller.xsl", "brake-eu.xsl", "generic.xsl"],
            Names(Handler.GetMatchingStylesheets("BRAKE", null, "emission.xsl").Stylesheets));

        using var files = new TestFiles();
        var own = files.Write("workshop.xsl", "<x/>");
        var parameters = Handler.GetMatchingStylesheets("NOISE");
        parameters.InsertTemplateReference(Path.Combine(files.Folder, "missing.xsl"));
        parameters.InsertTemplateReference(own);
        Assert.Equal(["workshop.xsl", "generic.xsl"], Names(parameters.Stylesheets));
        Assert.Equal(TemplateType.Company, parameters.Stylesheets[0].Type);
    }

    [Fact]
    public void AnEmptyCollectionIsRefused()
    {
        Assert.Throws<ArgumentNullException>(() => new TemplateHandler(new TemplateCollection()));
    }
}
