namespace VelteVik.Core.Tests;

/// <summary>Files that the tests write, and the Stylesheets folder that ships with the viewer.</summary>
public sealed class TestFiles : IDisposable
{
    public static readonly string Stylesheets = Path.Combine(AppContext.BaseDirectory, "Stylesheets");

    public string Folder { get; } = Directory.CreateTempSubdirectory("veltevik-").FullName;

    public string Write(string name, string content)
    {
        var path = Path.Combine(Folder, name);
        File.WriteAllText(path, content);
        return path;
    }

    public static string Result(string results, string header = "") =>
        $"<?xml version=\"1.0\" encoding=\"utf-8\"?>{header}<RESULTS>{results}</RESULTS>";

    public void Dispose() => Directory.Delete(Folder, true);
}
