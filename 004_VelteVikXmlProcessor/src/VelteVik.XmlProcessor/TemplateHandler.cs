using System;
using System.Collections.Generic;
using System.Linq;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;

namespace VelteVik.XmlProcessor;

public class TemplateHandler : IMappingHandler
{
    private readonly Template m_DefaultTemplate;

    public TemplateHandler(TemplateCollection templateCollection)
    {
        // A null collection and an empty one both throw ArgumentNullException.
        if (templateCollection is null || templateCollection.Items.Count == 0)
        {
            throw new ArgumentNullException(nameof(templateCollection));
        }

        //Find the default template
        m_DefaultTemplate = templateCollection.Items.FirstOrDefault(t => t.FileName == FileNames.DefaultXsl);

        Templates = templateCollection;
    }

    public TemplateCollection Templates { get; }

    public ProcessingParameters GetMatchingStylesheets(string resultObject, string resultMethod = null,
                                                       string xslFile = null)
    {
        // No regulation is passed, so regulation filtering is skipped here.
        var templates = GetSelectedMappings(resultObject, resultMethod, xslFile: xslFile);
        return new ProcessingParameters(templates, new Dictionary<string, string>());
    }

    public Template[] GetSelectedMappings(string resultObject, string resultMethod = null, string regulation = null,
                                          string xslFile = null)
    {
        // Keyed by Description. TryAdd keeps the first template added for each Description and
        // silently drops later ones with the same Description.
        var xsl = new Dictionary<string, Template>();

        //If there is no result object defined, we can't match. Add the default template first.
        if (string.IsNullOrEmpty(resultObject) && m_DefaultTemplate != null)
        {
            AddUnique(xsl, m_DefaultTemplate);
        }

        //Resolve the Xslt file according to request parameter (useful for debugging specific files)
        if (!string.IsNullOrEmpty(xslFile))
        {
            var match = Templates.Items.FirstOrDefault(x => x.FileName == xslFile);
            if (match != null)
            {
                AddUnique(xsl, match);
            }
        }

        // Filter resultObject
        var matches = Templates.Items.Where(o => o.Object == resultObject).ToArray();

        //Filter resultMethod: narrow down to matching methods if specified and any match, else keep all matches.
        if (!string.IsNullOrEmpty(resultMethod) && matches.Length > 0)
        {
            // Substring test: a template matches when its Method occurs inside resultMethod. For
            // example, resultMethod "AB12" matches Method "AB" and "12", and an empty Method
            // matches any resultMethod.
            var result = matches.Where(m => resultMethod.Contains(m.Method)).ToArray();
            if (result.Any())
            {
                matches = result;
            }
        }

        // If no template has this regulation, templates with an empty Regulation are used. If
        // there are none of those either, all object/method matches are kept.
        if (!string.IsNullOrEmpty(regulation) && matches.Length > 0)
        {
            //Match a template for the specified regulation
            var result = matches.Where(r => r.Regulation == regulation).ToArray();
            if (result.Any())
            {
                matches = result;
            }
            else
            {
                //If no template was found, try to find a fallback template for empty regulation
                result = matches.Where(r => r.Regulation == string.Empty).ToArray();
                if (result.Any())
                {
                    matches = result;
                }
            }
        }

        AddUnique(xsl, matches);

        //Add default template as last option
        if (m_DefaultTemplate != null)
        {
            // Not added again if it was already added above, either for an empty resultObject or
            // as the requested xslFile.
            AddUnique(xsl, m_DefaultTemplate);
        }

        //Return list of Xslt templates
        return xsl.Values.ToArray();
    }

    private void AddUnique(Dictionary<string, Template> xsl, IEnumerable<Template> matches)
    {
        foreach (var match in matches)
        {
            AddUnique(xsl, match);
        }
    }

    private void AddUnique(Dictionary<string, Template> xsl, Template match)
    {
        xsl.TryAdd(match.Description, match);
    }
}
