/*
 * Looks up localized strings for the app. General strings go through a ResourceLoader, and service
 * descriptions go through the "ServiceNames" subtree of the main resource map. Both lookups return
 * the requested key itself when no value is found.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Windows.ApplicationModel.Resources;
using VelteVik.Infrastructure.Interfaces;

namespace VelteVik.Provider;

/// <summary>
/// class responsible for reading translation strings.
/// </summary>
public class ResourceProvider : IResourceLoader
{
    #region Private Fields

    private readonly ResourceMap m_ResourceMap;
    private readonly ILogger<ResourceProvider> m_Logger;
    private readonly ResourceLoader m_ResourceLoader = new ResourceLoader();

    #endregion Private Fields

    #region Function: ResourceProvider

    /// <summary>
    /// Initializes a new instance of the <see cref="ResourceProvider" /> class.
    /// </summary>
    /// <param name="logger">Logger instance</param>
    public ResourceProvider(ILogger<ResourceProvider> logger)
    {
        this.m_Logger = logger;
        var manager = new ResourceManager();
        var map = manager.MainResourceMap;
        // Service lookups are scoped to this subtree, so names passed to GetServiceDescription are
        // relative to "ServiceNames".
        this.m_ResourceMap = map.GetSubtree("ServiceNames");
    }

    #endregion Function: ResourceProvider

    #region Function: GetString

    /// <inheritdoc />
    public string GetString(string resourceName)
    {
        try
        {
            var resource = this.m_ResourceLoader.GetString(resourceName);
            return resource;
        }
        catch
        {
            // Any exception from the lookup is logged and the key is returned, so callers see the
            // key in place of text instead of an exception.
            this.m_Logger.LogError("no translation for '" + resourceName + "'");
            return resourceName;
        }
    }

    #endregion Function: GetString

    #region Function: GetServiceDescription

    /// <inheritdoc />
    public string GetServiceDescription(string serviceName)
    {
        // TryGetValue gives null for an unknown name, which yields the name unchanged.
        var service = this.m_ResourceMap.TryGetValue(serviceName);
        return service == null ? serviceName : service.ValueAsString;
    }

    #endregion Function: GetServiceDescription
}
