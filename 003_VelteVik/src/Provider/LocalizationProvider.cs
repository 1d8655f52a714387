/*
 * Builds a key-to-text dictionary of protocol strings for one language from the app's
 * "ProtocolStrings" resources. The language set in the settings view model overrides the name
 * passed to CreateDictionary whenever it is not the enum's default value, and in that case the
 * constructor loads it straight away. A repeat call for the current language returns early.
 * Otherwise the dictionary is cleared and refilled in place, and LocalizedStrings hands out that
 * same instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.ApplicationModel.Resources;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.ViewModels.ViewModel;

namespace VelteVik.Provider;

/// <summary>
/// class responsible for reading protocol translation strings.
/// </summary>
public class LocalizationProvider : IProtocolLocalization
{
    #region Private Fields

    private string m_Language;
    private readonly Dictionary<string, string> m_Translations;
    private readonly SettingsPageViewModel m_SettingsPageViewModel;
    private readonly ILogger m_Logger;

    #endregion Private Fields

    #region Function: LocalizationProvider

    /// <summary>
    /// Initializes a new instance of the <see cref="LocalizationProvider" /> class.
    /// </summary>
    /// <param name="settingsPageViewModel">ViewModel of settings page</param>
    /// <param name="logger">Logger instance.</param>
    public LocalizationProvider(SettingsPageViewModel settingsPageViewModel, ILogger<LocalizationProvider> logger)
    {
        this.m_Translations = [];
        this.m_SettingsPageViewModel = settingsPageViewModel;
        // Starts empty, so the first CreateDictionary call with a non-empty name always loads.
        this.m_Language = string.Empty;
        this.m_Logger = logger;

        // The enum's default value counts as no language chosen, so nothing loads until a caller
        // invokes CreateDictionary.
        if (this.m_SettingsPageViewModel.ProtocolLanguage != default(Languages))
        {
            this.CreateDictionary(this.m_SettingsPageViewModel.ProtocolLanguage.ToCultureName());
        }
    }

    #endregion Function: LocalizationProvider

    #region Function: CreateDictionary

    /// <inheritdoc />
    public void CreateDictionary(string languageName)
    {
        // A non-default settings language replaces the argument, so callers cannot switch to
        // another language while one is set there.
        if (this.m_SettingsPageViewModel.ProtocolLanguage != default(Languages))
        {
            languageName = this.m_SettingsPageViewModel.ProtocolLanguage.ToCultureName();
        }

        if (this.m_Language == languageName)
        {
            this.m_Logger.LogDebug("Using existing protocol language {m_Language}", this.m_Language);
            return;
        }

        // Set before loading, so a later call with the same name keeps whatever a failed load left
        // behind.
        this.m_Language = languageName;
        this.m_Translations.Clear();

        this.m_Logger.LogDebug("Using new protocol language {m_Language}", this.m_Language);

        try
        {
            var manager = new ResourceManager();
            var resourceMap = manager.MainResourceMap.GetSubtree("ProtocolStrings");
            var context = manager.CreateResourceContext();
            this.m_Logger.LogDebug("existing context languages={languages}",
                                   context.QualifierValues["Language"]);
            // This Language qualifier decides which language's value GetValueByIndex resolves for
            // each key.
            context.QualifierValues["Language"] = this.m_Language;
            this.m_Logger.LogDebug("selected context languages={languages}",
                                   context.QualifierValues["Language"]);

            for (uint index = 0; index < resourceMap.ResourceCount; index++)
            {
                var keyValuePair = resourceMap.GetValueByIndex(index, context);
                var key = keyValuePair.Key;
                var value = keyValuePair.Value.ValueAsString;
                // Add throws on a duplicate key, and the catch below then stops the loop, leaving
                // the entries added so far.
                this.m_Translations.Add(key, value);
            }
        }
        catch (Exception exception)
        {
            // Errors are only logged and the dictionary may hold a partial set.
            this.m_Logger.LogError("{e}", exception);
        }
    }

    #endregion Function: CreateDictionary

    #region Property: LocalizedStrings

    /// <inheritdoc />
    public Dictionary<string, string> LocalizedStrings => this.m_Translations;

    #endregion Property: LocalizedStrings
}
