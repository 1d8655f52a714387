/*
 * Classifies a file by reading all of its lines but inspecting only the first, trimmed and
 * lower-cased. The checks run in order: an XML declaration, then any "html", then any "pdf". A
 * missing file or an unmatched first line stays Unknown, and a file with no lines is Empty.
 */
using System;
using System.IO;

namespace VelteVik.XmlProcessor;

public class FileCheck
{
    public FileCheck(string file)
    {
        Type = FType.Unknown;
        if (File.Exists(file))
        {
            var lines = File.ReadAllLines(file);
            if (lines.Length == 0)
            {
                Type = FType.Empty;
                return;
            }

            var firstLine = lines[0].Trim().ToLower();
            // Order matters: a first line such as "<?xml ...?><html>" is Xml, never Html.
            if (firstLine.StartsWith("<?xml"))
            {
                Type = FType.Xml;
                return;
            }

            if (firstLine.Contains("html"))
            {
                Type = FType.Html;
                return;
            }

            if (firstLine.Contains("pdf"))
            {
                Type = FType.Pdf;
                return;
            }
        }
    }

    public FType Type { get; }

    public enum FType
    {
        Empty,
        Unknown,
        Html,
        Xml,
        Pdf,
    }
}
