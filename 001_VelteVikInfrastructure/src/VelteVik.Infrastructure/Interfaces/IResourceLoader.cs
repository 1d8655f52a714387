/*
 * Declares string lookups by resource name and service descriptions by service name.
 */
namespace VelteVik.Infrastructure.Interfaces
{
	public interface IResourceLoader
	{
		string GetString(string resourceName);
		string GetServiceDescription(string serviceName);
	}
}
