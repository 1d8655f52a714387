/*
 * Declares HTML rendering of a template with variables, and loading result XML that returns
 * success plus four out values.
 */
using VelteVik.Infrastructure.Model;

namespace VelteVik.Infrastructure.Interfaces
{
	public interface IXmlProcessor
	{
		string TransformToHtmlString(Template template, Dictionary<string, string> xslVariables);
		bool LoadResultXml(string xmlFileName, out string resultObject, out string resultMethod, out string cultureName, out string styleSheetReference);
	}
}
