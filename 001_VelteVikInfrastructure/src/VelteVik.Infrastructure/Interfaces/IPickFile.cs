/*
 * Declares an asynchronous file selection that returns its result as a string.
 */
namespace VelteVik.Infrastructure.Interfaces
{
	public interface IPickFile
	{
		Task<string> SelectFileAsync();
	}
}
