/*
 * Loads a test-result XML document, prepares it in place and renders it to HTML through XSLT.
 * LoadResultXml must run first: it loads the shared m_XmlDocument, reads the stylesheet reference
 * and derives the culture from LANGUAGE. It then rewrites date fields in that culture, swaps
 * embedded base64 images for temp-file URIs and reports the RESULT object and method.
 * TransformToHtmlString applies a template to that same document, passing the caller's variables
 * plus derived logo and base paths as parameters. Errors are logged and rethrown, except per-image
 * failures, which are only logged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.Extensions.Logging;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;

namespace VelteVik.XmlProcessor;

public class XmlProcessor : IXmlProcessor
{
    private readonly ILogger<XmlProcessor> m_Logger;

    private readonly XmlDocument m_XmlDocument;

    /// <summary>
    /// Captured when the instance is built; each load resets m_CultureInfoFromXml to this value
    /// before looking for a language.
    /// </summary>
    private readonly CultureInfo m_StartCulture = Thread.CurrentThread.CurrentUICulture;

    /// <summary>
    /// Culture used to format patched dates; stays at the start culture when the XML has no
    /// LANGUAGE node.
    /// </summary>
    private CultureInfo m_CultureInfoFromXml = Thread.CurrentThread.CurrentUICulture;

    public XmlProcessor(ILogger<XmlProcessor> logger)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); //Needed for Windows1252/Latin1

        m_Logger      = logger;
        m_XmlDocument = new XmlDocument();
    }

    /// <summary>
    /// Returns true for a single RESULT with a non-empty OBJECT, or for several RESULT elements
    /// (resultObject then null); false otherwise, with outputs left at their defaults.
    /// </summary>
    public bool LoadResultXml(string xmlFileName, out string resultObject, out string resultMethod,
                              out string cultureName, out string styleSheetReference)
    {
        resultMethod         = string.Empty;
        resultObject         = string.Empty;
        cultureName          = string.Empty;
        styleSheetReference  = null;
        try
        {
            m_Logger.LogDebug($"loading {xmlFileName}");
            m_XmlDocument.Load(xmlFileName);
            styleSheetReference = TryGetReference();
            var navigator = m_XmlDocument.CreateNavigator();
            if (navigator != null)
            {
                cultureName = GetLanguage(navigator);
                // Must follow GetLanguage, because the dates are formatted with the culture that
                // call has just stored.
                PatchAllDateTime(navigator);
                ExtractImages(navigator);
                return GetObjectAndMethod(ref resultObject, ref resultMethod, navigator);
            }
        }
        catch (Exception e)
        {
            LogException(e);
            throw;
        }
        return false;
    }

    /// <summary>
    /// Transforms the XML to a HTML document
    /// </summary>
    /// <param name="template">The XSL template.</param>
    public string TransformToHtmlString(Template template, Dictionary<string, string> xslVariables)
    {
        try
        {
            using var sw = new StringWriter();
            var xslFile = template.GetFullPath();
            m_Logger.LogDebug("using xslDirectory={xslDirectory}, xslFile={xslFile}", template.Directory, template.FileName);
            // A missing stylesheet file is logged and yields an empty string rather than an
            // exception.
            if (File.Exists(xslFile))
            {
                m_Logger.LogDebug("File {file} exists!", xslFile);
                // This call also writes LogoPath and BasePath, and may rewrite Logo, in the
                // caller's dictionary.
                var argument = CreateXslArgumentList(template, xslVariables);
                var xslCompiledTransform = new XslCompiledTransform();
                var settings = new XsltSettings();
                var resolver = new XmlUrlResolver();
                xslCompiledTransform.Load(xslFile, settings, resolver);
                // Transforms the document loaded by LoadResultXml, so that call has to have
                // succeeded first.
                xslCompiledTransform.Transform(m_XmlDocument, argument, sw);

                return sw.ToString();
            }

            m_Logger.LogDebug("File {file} not found??", xslFile);
        }
        catch (Exception e)
        {
            LogException(e);
            throw;
        }

        return string.Empty;
    }

    private XsltArgumentList CreateXslArgumentList(Template template, Dictionary<string, string> xslVariables)
    {
        HandleLogoPath(template, xslVariables);
        HandleBasePath(template, xslVariables);

        var argument = new XsltArgumentList();
        foreach (var parameter in xslVariables)
        {
            // Each entry becomes a top-level XSLT parameter in the empty namespace, matched by an
            // unprefixed xsl:param in the stylesheet.
            argument.AddParam(parameter.Key, "", parameter.Value);
        }

        return argument;
    }

    private void ExtractImage(XPathNavigator value, int i)
    {
        var imageType = value.GetAttribute("IMAGE", string.Empty);
        var imageData = Convert.FromBase64String(value.Value);
        var imageFileName = $"image-{i}.{imageType.ToLower()}";
        // The type comes from the XML, so a name with a directory part or invalid file-name
        // characters is rejected before anything is written.
        if (Path.GetFileName(imageFileName) != imageFileName ||
            imageFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            throw new InvalidDataException($"Invalid image type '{imageType}'");
        }

        var imageFile = Path.Combine(Path.GetTempPath(), imageFileName);
        File.WriteAllBytes(imageFile, imageData);
        value.SetTypedValue("file://" + imageFile);

        //Delete attribute if any:
        if (value.MoveToAttribute("IMAGE", string.Empty))
        {
            value.DeleteSelf();
        }
    }

    private void ExtractImages(XPathNavigator navigator)
    {
        var counter   = 0;
        // Only MEAS elements whose OBJECT attribute is IMAGE are handled, and for each the first
        // VALUE child is extracted.
        var selectAll = navigator.Select("//MEAS[@OBJECT='IMAGE']");
        while (selectAll.MoveNext())
        {
            var node = selectAll.Current?.SelectSingleNode("VALUE");
            if (node != null)
            {
                try
                {
                    // The counter advances even when extraction throws, so a failed image still
                    // uses up its number; the loop continues.
                    ExtractImage(node, counter++);
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            }
        }
    }

    /// <summary>
    /// Maps the header's language keyword to a culture name; matching is exact and case-sensitive,
    /// and unknown keywords give an empty name.
    /// </summary>
    private string GetCultureIdFromLanguage(string language)
    {
        switch (language)
        {
        case "AMERICAN":
            return "en-US";
            
        case "ENGLISH":
            return "en-GB";
            
        case "GERMAN":
            return "de";
            
        case "GREEK":
            return "el";
            
        case "ITALIAN":
            return "it";
            
        case "FRENCH":
            return "fr";

        default:
            return string.Empty;
        }
    }
    
    private string GetLanguage(XPathNavigator navigator)
    {
        var culture = string.Empty;
        m_CultureInfoFromXml = m_StartCulture;
        //Pass the language to the XSL transformation
        var node = navigator.SelectSingleNode("/RESULTS/RESULTSHEADER/COUNTRY/LANGUAGE");
        if (node != null)
        {
            culture = GetCultureIdFromLanguage(node.Value.Trim());
            m_CultureInfoFromXml = new CultureInfo(culture);
            m_Logger.LogDebug($"found {node}, mapped to {culture}");
        }
        return culture;
    }

    /// <summary>
    /// Reads the OBJECT and METHOD attributes of the only /RESULTS/RESULT element; other attributes
    /// are ignored and names must match exactly.
    /// </summary>
    private bool GetObjectAndMethod(ref string resultObject, ref string resultMethod, XPathNavigator navigator)
    {
        //Find just /RESULT/@OBJECT
        if (navigator.Select("/RESULTS/RESULT").Count > 1)
        {
            //multiple OBJECTs, return null
            resultObject = null;
            // More than one RESULT gives a null object yet a true return; resultMethod keeps its
            // incoming value.
            return true;
        }
        var nodeResult = navigator.SelectSingleNode("/RESULTS/RESULT");
        if (nodeResult != null && nodeResult.HasAttributes)
        {
            //Try to find result object and/or result method
            nodeResult.MoveToFirstAttribute();
            do
            {
                //Result Object
                if (nodeResult.Name == "OBJECT")
                {
                    resultObject = nodeResult.Value;
                }

                //Result Method
                if (nodeResult.Name == "METHOD")
                {
                    resultMethod = nodeResult.Value;
                }

            } while (nodeResult.MoveToNextAttribute());
            return !string.IsNullOrEmpty(resultObject);
        }
        return false;
    }

    private void HandleBasePath(Template template, Dictionary<string, string> xslVariables)
    {
        // Gives the stylesheet its template directory as an absolute URI; the Uri constructor
        // throws if Directory is not an absolute path.
        xslVariables["BasePath"] = new Uri(template.Directory).AbsoluteUri;
    }

    private void HandleLogoPath(Template template, Dictionary<string, string> xslVariables)
    {
        //When variable 'Logo' points to an existing file, then use this custom logo by setting our own variables accordingly. Else the default logo will be used.
        if (xslVariables.ContainsKey("Logo"))
        {
            var logo = xslVariables["Logo"];
            // Example: an existing "/data/logos/shop.png" becomes Logo "shop.png" with LogoPath
            // "/data/logos"; relative or missing paths fall through to the template's logo URI.
            if (Path.IsPathFullyQualified(logo) && File.Exists(logo))
            {
                xslVariables["LogoPath"] = Path.GetDirectoryName(logo) ?? ".";
                xslVariables["Logo"] = Path.GetFileName(logo);
                return;
            }
        }

        xslVariables["LogoPath"] = new Uri(template.LogoPath).AbsoluteUri; //Name of directory that contains the logo image
    }


    private void LogException(Exception e)
    {
        m_Logger.LogError("Exception: {message}", e.Message);
        if (e.InnerException != null)
        {
            m_Logger.LogError("Inner exception: {message}", e.InnerException.Message);
        }
    }

    /// <summary>
    /// Only the first node at each path is rewritten, since each helper uses SelectSingleNode.
    /// </summary>
    private void PatchAllDateTime(XPathNavigator navigator)
    {
        //Patch XML dates to the localized format
        PatchDate(navigator, "/RESULTS/RESULTSHEADER/VEHICLE/DATA/LAST_REGISTRATION_DATE");
        PatchDate(navigator, "/RESULTS/RESULTSHEADER/VEHICLE/DATA/REGISTRATION_DATE");
        PatchDateTime(navigator, "/RESULTS/RESULT/HEADER/END_TEST");
        PatchDateTime(navigator, "/RESULTS/RESULT/HEADER/START_TEST");
    }

    private void PatchDateTime(XPathNavigator navigator, string path)
    {
        //Patch format in xml
        var node = navigator.SelectSingleNode(path);
        if (node != null)
        {
            node.SetValue(TryParseIsoDateTime(node.Value));
        }
    }

    private void PatchDate(XPathNavigator navigator, string path)
    {
        //Patch format in xml
        var node = navigator.SelectSingleNode(path);
        if (node != null)
        {
            node.SetValue(TryParseIsoDate(node.Value));
        }
    }

    /// <summary>
    /// Tries to get the xml-stylesheet reference.
    /// </summary>
    private string TryGetReference()
    {
        // Looks for an xml-stylesheet processing instruction that is a direct child of the
        // document node.
        var processInstruction = m_XmlDocument.SelectSingleNode("processing-instruction('xml-stylesheet')");
        if (processInstruction != null)
        {
            // The instruction text is not parsed as attributes, so it is wrapped in a dummy
            // element: type="text/xsl" href="r.xsl" becomes <pi type="text/xsl" href="r.xsl"/>,
            // whose href is then read.
            var newXml = "<pi " + processInstruction.Value + "/>";
            var reader = XmlReader.Create(new StringReader(newXml));
            var node = m_XmlDocument.ReadNode(reader);

            if (node is XmlElement element)
            {
                var href = element.GetAttribute("href");
                m_Logger.LogDebug("Found stylesheet reference {href}", href);
                return href;
            }
        }

        return null;
    }

    private string TryParseIsoDate(string isoDate)
    {
        if (DateTime.TryParse(isoDate, null, DateTimeStyles.AssumeLocal, out var result))
        {
            // Parsed with the current culture's rules and assumed local, then printed with the "d"
            // short-date pattern of the XML's culture; unparseable text is returned unchanged.
            return result.ToLocalTime().ToString("d", m_CultureInfoFromXml);
        }

        return isoDate;
    }

    private string TryParseIsoDateTime(string isoDateTime)
    {
        if (DateTime.TryParse(isoDateTime, null, DateTimeStyles.AssumeLocal, out var result))
        {
            // Same as TryParseIsoDate but with "g", the culture's short date plus short time.
            return result.ToLocalTime().ToString("g", m_CultureInfoFromXml);
        }

        return isoDateTime;
    }
}
