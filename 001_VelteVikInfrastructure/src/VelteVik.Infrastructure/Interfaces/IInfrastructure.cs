/*
 * Declares access to settings, the stylesheet folder, loaded templates and a WriteMyTemplates
 * operation.
 */
using VelteVik.Infrastructure.Model;

namespace VelteVik.Infrastructure.Interfaces
{
	public interface IInfrastructure
	{
		ISettingsProvider SettingsProvider { get; }
		string StylesheetFolder { get; }
		TemplateCollection Templates { get; }

		void WriteMyTemplates();
	}
}
