/*
 * Keeps application settings as a JSON file in the app's local data folder, and window size,
 * position and maximized state in the app's local settings container. Each settings read and save
 * makes one attempt. On any exception it logs, waits 300 ms and tries once more. If the second
 * attempt also fails, it logs that and rethrows. Reads return a new default Settings when the file
 * does not exist. Window geometry is stored under single-letter keys, and a default is used for
 * any key that has no value.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;

namespace VelteVik.Provider;

public class SettingsProvider : ISettingsProvider
{
    private readonly ILogger<SettingsProvider> m_Logger;
    private readonly ApplicationDataContainer m_ApplicationDataContainer;

    /// <summary>
    /// Full path of settings.json in the local folder, fixed at construction; every read and write
    /// in this class uses this one path.
    /// </summary>
    private readonly string m_SettingsPath;

    public SettingsProvider(ILogger<SettingsProvider> logger)
    {
        m_Logger = logger;

        m_ApplicationDataContainer = ApplicationData.Current.LocalSettings;
        var storageFolder = ApplicationData.Current.LocalFolder;

        m_SettingsPath = Path.Combine(storageFolder.Path, "settings.json");
    }

    /// <summary>
    /// The existence check runs only before the first attempt. If the file exists but reading
    /// throws, the retry reads it again, and the retry's exception, not the first one, is what
    /// reaches the caller.
    /// </summary>
    public Settings ReadSettings()
    {
        if (File.Exists(m_SettingsPath))
        {
            try
            {
                m_Logger.LogInformation("ReadSettings: start");

                return ReadSettingsInternal();

            }
            catch (Exception ex)
            {
                try
                {
                    m_Logger.LogInformation("ReadSettings: {m}", ex.Message);

                    // Blocks the calling thread for 300 ms before the single retry.
                    Thread.Sleep(300);

                    return ReadSettingsInternal();
                }
                catch (Exception ex2)
                {
                    m_Logger.LogError("ReadSettings: {ex}", ex2);

                    throw;
                }
            }
        }

        return new Settings();
    }

    /// <summary>
    /// Works like ReadSettings without blocking. A successful retry's result reaches the final
    /// return through the settings variable, which otherwise keeps the default created here when
    /// the file is missing.
    /// </summary>
    public async Task<Settings> ReadSettingsAsync()
    {
        var settings = new Settings();

        if (File.Exists(m_SettingsPath))
        {
            try
            {
                m_Logger.LogInformation("ReadSettingsAsync: start");

                return await ReadSettingsInternalAsync();

            }
            catch (Exception ex)
            {
                try
                {
                    m_Logger.LogInformation("ReadSettingsAsync: {m}", ex.Message);

                    // Waits asynchronously, so the caller's thread is free during the 300 ms
                    // pause.
                    await Task.Delay(300);

                    settings = await ReadSettingsInternalAsync();

                }
                catch (Exception ex2)
                {
                    m_Logger.LogError("ReadSettingsAsync: {ex}", ex2);

                    throw;
                }
            }
        }

        return settings;
    }

    /// <summary>
    /// There is no existence check; the write is always attempted. The first failure is logged as
    /// an error even when the retry then succeeds.
    /// </summary>
    public void SaveSettings(Settings settings)
    {
        try
        {
            SaveSettingsInternal(settings);

            m_Logger.LogInformation("SaveSettings: done");

        }
        catch (Exception ex1)
        {
            try
            {
                m_Logger.LogError("SaveSettings: {ex}", ex1);

                Thread.Sleep(300);

                SaveSettingsInternal(settings);

                m_Logger.LogInformation("SaveSettings: done");

            }
            catch (Exception ex2)
            {
                m_Logger.LogError("SaveSettings: {ex}", ex2);

                throw;
            }
        }
    }

    public async Task SaveSettingsAsync(Settings settings)
    {
        try
        {
            await SaveSettingsInternalAsync(settings);

            m_Logger.LogInformation("SaveSettings: done");

        }
        catch (Exception ex1)
        {
            try
            {
                m_Logger.LogError("SaveSettings: {ex}", ex1);

                await Task.Delay(300);

                await SaveSettingsInternalAsync(settings);

                m_Logger.LogInformation("SaveSettings: done");

            }
            catch (Exception ex2)
            {
                m_Logger.LogError("SaveSettings: {ex}", ex2);

                throw;
            }
        }
    }

    public Size ReadAppWindowSize()
    {
        // A missing key falls back to 600 by 750. A stored value is unboxed as int, which matches
        // what SaveSizeAndPosition writes.
        var width = m_ApplicationDataContainer.Values["w"] != null ? (int)m_ApplicationDataContainer.Values["w"]! : 600;
        var height = m_ApplicationDataContainer.Values["h"] != null ? (int)m_ApplicationDataContainer.Values["h"]! : 750;

        return new(width, height);
    }

    public Point ReadAppWindowPosition()
    {
        // Without stored values the window is placed at 50, 50.
        var x = m_ApplicationDataContainer.Values["x"] != null ? (int)m_ApplicationDataContainer.Values["x"]! : 50;
        var y = m_ApplicationDataContainer.Values["y"] != null ? (int)m_ApplicationDataContainer.Values["y"]! : 50;

        return new(x, y);
    }

    public bool ReadAppWindowMaximized()
    {
        // Absent key means not maximized.
        var maximized = m_ApplicationDataContainer.Values["m"];

        if (maximized != null)
            return (bool)maximized;

        return false;
    }

    /// <summary>
    /// Writes all five keys on every call, so later reads return these values instead of the
    /// defaults.
    /// </summary>
    public void SaveSizeAndPosition(Size size, Point position, bool maximized)
    {
        m_ApplicationDataContainer.Values["x"] = position.X;
        m_ApplicationDataContainer.Values["y"] = position.Y;
        m_ApplicationDataContainer.Values["w"] = size.Width;
        m_ApplicationDataContainer.Values["h"] = size.Height;
        m_ApplicationDataContainer.Values["m"] = maximized;
    }

    /// <summary>
    /// Creates a new JsonReader on each call, so no reader state carries over between reads.
    /// </summary>
    private Settings ReadSettingsInternal()
    {
        return new JsonReader<Settings>().Read(m_SettingsPath);
    }

    private async Task<Settings> ReadSettingsInternalAsync()
    {
        return await new JsonReader<Settings>().ReadAsync(m_SettingsPath);
    }

    private void SaveSettingsInternal(Settings settings)
    {
        new JsonWriter<Settings>().Write(settings, m_SettingsPath);
    }

    private async Task SaveSettingsInternalAsync(Settings settings)
    {
        await new JsonWriter<Settings>().WriteAsync(settings, m_SettingsPath);
    }
}
