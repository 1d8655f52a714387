/*
 * Carries an ordered list of stylesheet templates and a dictionary of parameter overrides. Both
 * insert methods put a template at the front, so the last one inserted comes first in Stylesheets,
 * which builds a new array on each read. MergeDictionary adds new keys and replaces existing
 * values in place.
 */
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;

namespace VelteVik.Infrastructure.Model
{
	public class ProcessingParameters
	{
		private readonly List<Template> m_Stylesheets;

		public ProcessingParameters(Template[] xslFiles, Dictionary<string, string> overrides)
		{
			// The list copies the array, so later inserts leave the caller's array unchanged.
			m_Stylesheets = new List<Template>(xslFiles);
			// Stored by reference, so MergeDictionary also changes the caller's dictionary.
			ParameterOverrides = overrides;
		}

		public void MergeDictionary(Dictionary<string, string> overrides)
		{
			foreach ((string key, string value) in overrides)
			{
				if (ParameterOverrides.ContainsKey(key))
				{
					ParameterOverrides[key] = value;
					continue;
				}

				ParameterOverrides.Add(key, value);
			}
		}

		public void InsertTemplateReference(string pathName)
		{
			// An empty path or a missing file is skipped without any error.
			if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
			{
				var template = new Template(pathName, "", "", "", Path.GetFileNameWithoutExtension(pathName),
					TemplateType.Company, null);
				m_Stylesheets.Insert(0, template);
			}
		}

		public void InsertTemplate(Template template)
		{
			m_Stylesheets.Insert(0, template);
		}

		public Template[] Stylesheets => m_Stylesheets.ToArray();

		public Dictionary<string, string> ParameterOverrides { get; }
	}
}
