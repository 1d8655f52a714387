/*
 * Reads default XSL parameters from an XML companion file in configPath. Each root child whose
 * name contains "param" and that has a non-empty name attribute adds its name mapped to its inner
 * text. A missing file gives an empty dictionary.
 */
using System.Xml;
using VelteVik.Infrastructure.Constants;

namespace VelteVik.Infrastructure.ReaderWriter
{
	public class XslConfigurationReader
	{
		public Dictionary<string, string> GetDefaultParams(string configPath, string xslFile)
		{
			var configFile = GetConfigFile(configPath, xslFile);
			
			var ret = new Dictionary<string, string>();
			
			if (File.Exists(configFile))
			{
				var doc = new XmlDocument();
				doc.Load(configFile);

				if (doc.DocumentElement != null)
					foreach (var item in doc.DocumentElement.ChildNodes)
					{
						if (item is XmlNode { Name: not null } node && node.Name.Contains("param") && node.Attributes != null)
						{
							var name = node.Attributes["name"]?.Value;

							if (!string.IsNullOrEmpty(name))
							{
								// A repeated name attribute makes Add throw.
								ret.Add(name, node.InnerText);
							}
						}
					}
			}
			return ret;
		}

		private string GetConfigFile(string configPath, string xslFile)
		{
			// For xslFile "a/generic.xsl", this gives configPath joined with "config.generic.xsl";
			// the XSL's own folder is dropped.
			var fileName = Path.GetFileName(xslFile);
			return Path.Combine(configPath, FileNames.ConfigFilePrefix + fileName);
		}
	}
}
