/*
 * Describes one XSL template: where its file and Logos folder live, what it matches, its overrides
 * and its kind. The optional resource loader lets setting Object rewrite Description, and
 * AllowCustomize and AllowEdit are derived from Type.
 */
using System.Text.Json.Serialization;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;

namespace VelteVik.Infrastructure.Model
{
	public class Template
	{
		private string m_Object;
		private IResourceLoader m_ResourceLoader;

		public Template(string xslFilePath, string matchingObject, string matchingMethod, string regulation, string description,
			TemplateType type, IResourceLoader resourceLoader)
		{
			// A bare file name has no directory part. For "report.xsl", Directory becomes "." and
			// LogoPath becomes Logos under ".".
			var path = Path.GetDirectoryName(xslFilePath);
			if (string.IsNullOrEmpty(path))
				path = ".";
			Directory = path;
			LogoPath = Path.Combine(path, "Logos");
			FileName = Path.GetFileName(xslFilePath);

			m_Object = matchingObject;
			Method = matchingMethod;
			Regulation = regulation;
			Description = description;
			Type = type;
			ConfigurationOverrides = new Dictionary<string, string>();
			m_ResourceLoader = resourceLoader;
		}

		/// <summary>
		/// No resource loader is set here, so assigning Object leaves Description untouched until
		/// SetResourceLoader is called.
		/// </summary>
		public Template()
		{
			Description = Regulation = m_Object = Method = string.Empty;
			Directory = ".";
			LogoPath = Path.Combine(Directory, "Logos");
			FileName = string.Empty;
			ConfigurationOverrides = new Dictionary<string, string>();
		}

		public Template(Template copy, IResourceLoader resourceLoader)
		{
			m_ResourceLoader = resourceLoader;
			ConfigurationOverrides = new Dictionary<string, string>();
			// Copies each override entry, so editing the duplicate's overrides leaves the source's
			// dictionary alone.
			foreach (var item in copy.ConfigurationOverrides)
			{
				ConfigurationOverrides.Add(item.Key, item.Value);
			}

			Description = copy.Description;
			Directory = copy.Directory;
			FileName = copy.FileName;
			IsUsed = copy.IsUsed;
			LogoPath = copy.LogoPath;

			// Writes the field, not the Object property, so the copied Description is kept.
			// Regulation is not taken from the source, and the copy always becomes a
			// SystemDuplicate.
			Method = Regulation = m_Object = string.Empty;
			Type = TemplateType.SystemDuplicate;
		}

		/// <summary>
		/// Computed from Type, so it is left out of JSON output.
		/// </summary>
		[JsonIgnore]
		public bool AllowCustomize => (Type == TemplateType.SystemDuplicate || Type == TemplateType.System);

		[JsonIgnore]
		public bool AllowEdit => (Type == TemplateType.SystemDuplicate || Type == TemplateType.User);

		public Dictionary<string, string> ConfigurationOverrides { get; set; }
		public string Description { get; set; }
		public string Directory { get; set; }
		public string FileName { get; set; }
		public bool IsUsed { get; set; }
		public string LogoPath { get; set; }
		public string Method { get; set; }

		public string Object
		{
			get => m_Object;
			set
			{
				m_Object = value;
				// Description changes only when a loader is present and the value is neither "?"
				// nor empty. It becomes the loader's text for the object, followed by " [", the
				// loader's "UserTemplate" text and "]".
				if (m_ResourceLoader != null)
				{
					if (value != "?" && !string.IsNullOrEmpty(value))
					{
						Description = m_ResourceLoader.GetString(m_Object) + " [" + m_ResourceLoader.GetString("UserTemplate") + "]";
					}
				}
			}
		}

		public string Regulation { get; set; }
		public TemplateType Type { get; set; }

		public string GetFullPath()
		{
			return Path.Combine(Directory, FileName);
		}

		public void SetResourceLoader(IResourceLoader loader)
		{
			m_ResourceLoader = loader;
		}
	}
}
