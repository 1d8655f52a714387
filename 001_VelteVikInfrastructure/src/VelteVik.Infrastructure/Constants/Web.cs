/*
 * Holds the release notes address as a compile-time constant.
 */
namespace VelteVik.Infrastructure.Constants
{
	public class Web
	{
		public const string ReleaseNotesUrl = "https://releases.example/release-notes.txt";
	}
}
