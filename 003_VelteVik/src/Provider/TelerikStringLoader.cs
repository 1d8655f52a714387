/*
 * Supplies localized strings to Telerik controls from the app's resource loader. It returns the
 * key itself for two fixed keys, and also when the lookup throws.
 */
using Microsoft.Windows.ApplicationModel.Resources;
using Telerik.Core;

namespace VelteVik.Provider;

public class TelerikStringLoader : IStringResourceLoader
{
    private readonly ResourceLoader m_ResourceLoader;

    public TelerikStringLoader()
    {
        m_ResourceLoader = new ResourceLoader();
    }

    public string GetString(string key)
    {
        if (key == "DataOperationsButtonGroup" ||
            key == "DragToGroup")
            return key;

        try
        {
            return m_ResourceLoader.GetString(key);
        }
        catch { }

        return key;
    }
}
