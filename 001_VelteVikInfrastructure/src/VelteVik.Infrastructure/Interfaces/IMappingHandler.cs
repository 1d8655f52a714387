/*
 * Declares finding stylesheets for a result object; method and XSL file are optional.
 */
using VelteVik.Infrastructure.Model;

namespace VelteVik.Infrastructure.Interfaces
{
	public interface IMappingHandler
	{
		ProcessingParameters GetMatchingStylesheets(string resultObject, string? resultMethod = null, string? xslFile = null);
	}
}
