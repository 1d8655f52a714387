/*
 * Enumerates navigation targets; Return is the first member and default value.
 */
namespace VelteVik.Infrastructure.Enums
{
	public enum Pages
	{
		Return,
		MainPage,
		Settings,
		History,
		CustomizeTemplates
	}
}
