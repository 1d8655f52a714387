/*
 * Declares an async dialog over a template's variables; its result dictionary may be null.
 */
using VelteVik.Infrastructure.Model;

namespace VelteVik.Infrastructure.Interfaces
{
	public interface IVariablesDialogService
	{
		Task<Dictionary<string, string>?> ShowDialog(Template xslTemplate, Dictionary<string, string> xslVariables);
	}
}
