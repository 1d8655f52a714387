using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;
using VelteVik.ViewModels.ViewModel;

namespace VelteVik.ViewModels.Tests;

public class CustomizeTemplatesViewModelTests : IDisposable
{
    private readonly TestHost m_Host = new();
    private readonly CustomizeTemplatesViewModel m_ViewModel;
    private readonly Template m_Generic;

    public CustomizeTemplatesViewModelTests()
    {
        m_ViewModel = m_Host.CustomizeTemplates();
        m_Generic = m_ViewModel.Items[0];
        m_Generic.ConfigurationOverrides["ShowImages"] = "0";
        m_ViewModel.SelectedTemplate = m_Generic;
    }

    public void Dispose() => m_Host.Dispose();

    private TemplateCollection Saved() => new JsonReader<TemplateCollection>().Read(m_Host.TemplatesFile);

    [Fact]
    public void DuplicateAddsACopyOfTheSelectedTemplateAndSelectsIt()
    {
        m_ViewModel.DuplicateCommand.Execute(null);

        var copy = m_ViewModel.SelectedTemplate;
        Assert.Equal([m_Generic, copy], m_ViewModel.Items);
        Assert.Equal((TemplateType.SystemDuplicate, "generic.xsl", "?"), (copy.Type, copy.FileName, copy.Object));
        Assert.Equal(m_Generic.ConfigurationOverrides, copy.ConfigurationOverrides);
        Assert.NotSame(m_Generic.ConfigurationOverrides, copy.ConfigurationOverrides);
    }

    [Fact]
    public void DeleteRemovesADuplicateAndSavesTheRest()
    {
        m_ViewModel.DuplicateCommand.Execute(null);

        m_ViewModel.DeleteCommand.Execute(null);

        Assert.Equal([m_Generic], m_ViewModel.Items);
        Assert.Null(m_ViewModel.SelectedTemplate);
        Assert.Equal(["generic.xsl"], Saved().Items.Select(t => t.FileName));
    }

    [Theory]
    [InlineData(TemplateType.System, false, true)]
    [InlineData(TemplateType.SystemDuplicate, true, true)]
    [InlineData(TemplateType.User, true, false)]
    [InlineData(TemplateType.CustomConfig, false, false)]
    public void OnlyUserTemplatesAndDuplicatesAreDeletedAndOnlySystemTemplatesAndDuplicatesConfigured(TemplateType type,
        bool delete, bool configure)
    {
        m_ViewModel.SelectedTemplate = new Template(Path.Combine(m_Host.Files.Folder, "own.xsl"), "?", "", "", "own", type, m_Host);

        Assert.Equal(delete, m_ViewModel.DeleteCommand.CanExecute(null));
        Assert.Equal(configure, m_ViewModel.ConfigureTemplateCommand.CanExecute(null));
        Assert.Equal(configure, m_ViewModel.DuplicateCommand.CanExecute(null));
    }

    [Fact]
    public void TheDialogsAnswerBecomesTheOverridesOfTheTemplate()
    {
        m_Host.DialogAnswer = new() { ["ShowAddress"] = "0", ["Logo"] = "logo.png" };

        m_ViewModel.ConfigureTemplateCommand.Execute(null);

        Assert.Equal(m_Host.DialogAnswer, m_Generic.ConfigurationOverrides);
        Assert.Equal(m_Host.DialogAnswer, Saved().Items[0].ConfigurationOverrides);
    }

    [Fact]
    public void ACancelledDialogKeepsTheOverrides()
    {
        m_ViewModel.ConfigureTemplateCommand.Execute(null);

        Assert.Equal(new Dictionary<string, string> { ["ShowImages"] = "0" }, m_Generic.ConfigurationOverrides);
    }

    [Fact]
    public void SaveWritesTheTemplates()
    {
        m_Generic.IsUsed = false;

        m_ViewModel.SaveCommand.Execute(null);

        var saved = Assert.Single(Saved().Items);
        Assert.Equal(("generic.xsl", false, "0"), (saved.FileName, saved.IsUsed, saved.ConfigurationOverrides["ShowImages"]));
    }
}
