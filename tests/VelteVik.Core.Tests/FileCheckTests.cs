using VelteVik.XmlProcessor;

namespace VelteVik.Core.Tests;

public class FileCheckTests
{
    [Theory]
    [InlineData("", FileCheck.FType.Empty)]
    [InlineData("  <?XML version=\"1.0\"?>\n<RESULTS/>", FileCheck.FType.Xml)]
    [InlineData("<!DOCTYPE html>\n<html></html>", FileCheck.FType.Html)]
    [InlineData("%PDF-1.7\n", FileCheck.FType.Pdf)]
    [InlineData("plain text", FileCheck.FType.Unknown)]
    public void TheFirstLineGivesTheType(string content, FileCheck.FType expected)
    {
        using var files = new TestFiles();
        Assert.Equal(expected, new FileCheck(files.Write("file", content)).Type);
    }

    [Fact]
    public void AMissingFileIsUnknown()
    {
        Assert.Equal(FileCheck.FType.Unknown, new FileCheck(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).Type);
    }
}
