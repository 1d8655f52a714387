using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;

namespace VelteVik.ViewModels.Tests;

public class XslVariablesDialogViewModelTests
{
    [Fact]
    public void WithoutUserValuesTheTemplatesDefaultsAreOffered()
    {
        using var host = new TestHost();
        var viewModel = host.XslVariablesDialog();
        viewModel.XslFile = host.Templates.Items[0];
        viewModel.UserVariables = [];

        viewModel.PrepareParamsSet();

        var set = viewModel.XslParamSet!;
        Assert.Equal([("ShowAddress", true), ("ShowImages", true)], set.BoolSet.Select(p => (p.ParamName, p.Value)));
        Assert.Equal([("Logo", "")], set.StringSet.Select(p => (p.ParamName, p.Value)));
        Assert.Equal(viewModel.DefaultVariables, set.ToDictionary());
    }

    [Fact]
    public void UserValuesAreOfferedSplitIntoSwitchesAndTexts()
    {
        using var host = new TestHost();
        var viewModel = host.XslVariablesDialog();
        viewModel.XslFile = host.Templates.Items[0];
        viewModel.UserVariables = new() { ["ShowAddress"] = "0", ["Logo"] = "logo.png", ["ShowImages"] = "1" };

        viewModel.PrepareParamsSet();

        var set = viewModel.XslParamSet!;
        Assert.Equal([("ShowAddress", false), ("ShowImages", true)], set.BoolSet.Select(p => (p.ParamName, p.Value)));
        Assert.Equal([("Logo", "logo.png")], set.StringSet.Select(p => (p.ParamName, p.Value)));
        set.BoolSet[0].Value = true;
        Assert.Equal(new Dictionary<string, string> { ["ShowAddress"] = "1", ["ShowImages"] = "1", ["Logo"] = "logo.png" },
            set.ToDictionary());
    }

    [Fact]
    public void WithoutAConfigFolderTheUserValuesAreOfferedNotThoseOfTheTemplateBefore()
    {
        using var host = new TestHost();
        var viewModel = host.XslVariablesDialog();
        viewModel.XslFile = host.Templates.Items[0];
        viewModel.UserVariables = [];
        viewModel.PrepareParamsSet();

        viewModel.XslFile = new Template(Path.Combine(host.Files.Folder, "own.xsl"), "?", "", "", "own", TemplateType.User, host);
        viewModel.UserVariables = new() { ["ShowAddress"] = "0", ["Logo"] = "logo.png" };
        viewModel.PrepareParamsSet();

        Assert.Equal(viewModel.UserVariables, viewModel.XslParamSet!.ToDictionary());
    }
}
