/*
 * Builds the template list at startup by merging three JSON template collections: the installation
 * copy in the stylesheet folder, the user's saved copy in the roaming app-data folder, and an
 * optional shared copy under the common documents folder. The constructor fixes these paths.
 * InitMyTemplates then handles system templates, cleans up existing entries and merges custom
 * ones, in that order. It prunes entries left unused and writes the result back to the user file.
 * Entries are matched on file name, object, method, regulation and type, and matched entries get
 * their saved configuration overrides reconciled with the stylesheet defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;

namespace VelteVik.Provider
{
    /// <summary>
    /// Provides basic infrastructure to other components.
    /// </summary>
    public class Infrastructure : IInfrastructure
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Infrastructure" /> class.
        /// </summary>
        /// <param name="settingsProvider">Settings repository.</param>
        /// <param name="resourceLoader">Resource reader</param>
        public Infrastructure(ISettingsProvider settingsProvider, IResourceLoader resourceLoader)
        {
            // GetDirectoryName can return null here, in which case the next line falls back to the
            // current directory ".".
            var installDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);         

            StylesheetFolder = installDir != null ? Path.Combine(installDir, FileNames.StylesheetsDirectory) : ".";
            var appDataDirectory = Windows.Storage.ApplicationData.Current.RoamingFolder;
            UserMappingFile = Path.Combine(appDataDirectory.Path, FileNames.TemplatesFile);
            // Placeholder only: InitMyTemplates replaces it with whatever the user file reader
            // returns.
            Templates = new TemplateCollection();

            // Runs before SettingsProvider is assigned, so nothing on the initialization path may
            // rely on that property.
            this.InitMyTemplates(resourceLoader);
            this.SettingsProvider = settingsProvider;
        }

        /// <summary>
        /// Gets the path to the the file with user defined mappings.
        /// </summary>
        /// <value>Path to file.</value>
        public string UserMappingFile { get; }

        /// <summary>
        /// Gets with the directory with XSLT stylesheets.
        /// </summary>
        /// <value>Path to directory.</value>
        public string StylesheetFolder { get; }

        /// <summary>
        /// Gets the repository containing the settings.
        /// </summary>
        /// <value>The settings repository.</value>
        public ISettingsProvider SettingsProvider { get; }

        /// <summary>
        /// Gets the list of available templates.
        /// </summary>
        public TemplateCollection Templates { get; private set; }

        /// <summary>
        /// Writes my templates to the user profile directory.
        /// </summary>
        public void WriteMyTemplates()
        {
            // Serializes the current in-memory collection over the user file; InitMyTemplates
            // calls this last so the merged result is persisted.
            var writer = new JsonWriter<TemplateCollection>();
            writer.Write(this.Templates, this.UserMappingFile);
        }

        private void InitMyTemplates(IResourceLoader resourceLoader)
        {
            var installationTemplateCollectionPath = Path.Combine(this.StylesheetFolder, FileNames.TemplatesFile);
            var systemReader = new JsonReader<TemplateCollection>();
            var installationTemplates = systemReader.Read(installationTemplateCollectionPath);

            var userReader = new JsonReader<TemplateCollection>();
            // The user file's contents become the working collection, while the installation
            // collection stays separate until HandleSystemTemplates folds it in.
            this.Templates = userReader.Read(this.UserMappingFile);

            // Order matters: system templates are matched and marked used first, then
            // HandleExistingTemplates drops non-custom entries whose IsUsed is still false and
            // resets custom ones, and MergeCustomTemplates runs last to re-mark the custom entries
            // it finds.
            this.HandleSystemTemplates(resourceLoader, installationTemplates);
            this.HandleExistingTemplates(resourceLoader, installationTemplates);
            this.MergeCustomTemplates();
            // custom templates that the shared collection no longer holds
            foreach (var template in this.Templates.Items.Where(t => !t.IsUsed).ToArray())
            {
                this.Templates.Items.Remove(template);
            }

            this.WriteMyTemplates();
        }

        private void HandleExistingTemplates(IResourceLoader resourceLoader, TemplateCollection systemCollection)
        {
            // The ToArray snapshot lets the loop remove entries from Items; it also covers system
            // templates that HandleSystemTemplates has just added.
            foreach (var existingTemplate in this.Templates.Items.ToArray())
            {
                // Any entry that has an object and uses the default stylesheet is reclassified as
                // a system duplicate, whatever type it was stored with.
                if (!string.IsNullOrEmpty(existingTemplate.Object) &&
                    existingTemplate.FileName == FileNames.DefaultXsl)
                {
                    existingTemplate.Type = TemplateType.SystemDuplicate;
                }

                if (existingTemplate.Type == TemplateType.SystemDuplicate || 
                    existingTemplate.Type == TemplateType.User)
                {
                    if (!string.IsNullOrEmpty(existingTemplate.Object))
                    {
                        // For example, translations "X" for the object and "Y" for "UserTemplate"
                        // give the description "X [Y]".
                        var description = resourceLoader.GetString(existingTemplate.Object) + " [" +
                                          resourceLoader.GetString("UserTemplate") + "]";
                        existingTemplate.Description = description;

                        if (existingTemplate.Type == TemplateType.SystemDuplicate)
                        {
                            // System duplicates take both their stylesheet and logo from the
                            // installation folder.
                            existingTemplate.Directory = this.StylesheetFolder; 
                            existingTemplate.LogoPath = this.StylesheetFolder;                        
                        }

                        // A logo directory that does not exist falls back to the template's own
                        // directory.
                        if (!Directory.Exists(existingTemplate.LogoPath))
                        {
                            existingTemplate.LogoPath = existingTemplate.Directory;
                        }
                    }
                }

                if (existingTemplate.Type == TemplateType.CustomConfig)
                {
                    // needs to be processed separately: kept with its overrides until MergeCustomTemplates finds it
                    existingTemplate.IsUsed = false;
                }
                else if (!existingTemplate.IsUsed)
                {
                    // Non-custom entries that no earlier step marked as used are dropped here.
                    this.Templates.Items.Remove(existingTemplate);
                }
            }
        }

        private void HandleSystemTemplates(IResourceLoader resourceLoader, TemplateCollection systemCollection)
        {
            foreach (var systemTemplate in systemCollection.Items)
            {
                // Every installation template points at the stylesheet folder and counts as used.
                systemTemplate.Directory = this.StylesheetFolder;
                systemTemplate.LogoPath = this.StylesheetFolder;
                systemTemplate.IsUsed = true;

                // The description key is the file name without extension, e.g. "generic.xsl" gives
                // "generic"; generic templates use their Object as the key instead when it is set.
                var resourceName = Path.GetFileNameWithoutExtension(systemTemplate.FileName);
                systemTemplate.Description = resourceLoader.GetString(resourceName);

                if (resourceName == "generic")
                {
                    if (!string.IsNullOrEmpty(systemTemplate.Object))
                    {
                        systemTemplate.Description = resourceLoader.GetString(systemTemplate.Object);
                    }
                }

                // Only the first entry matching all five fields is updated; any further identical
                // entries keep their stored IsUsed flag for HandleExistingTemplates to judge.
                var userTemplate = this.Templates.Items.FirstOrDefault(u =>
                                                                       (u.FileName == systemTemplate.FileName) &&
                                                                       (u.Object == systemTemplate.Object) &&
                                                                       (u.Method == systemTemplate.Method) &&
                                                                       (u.Regulation == systemTemplate.Regulation) &&
                                                                       (u.Type == systemTemplate.Type));

                if (userTemplate == null)
                {
                    // The installation object itself is added, carrying the paths and description
                    // just set on it.
                    this.Templates.Items.Add(systemTemplate);
                }
                else
                {
                    userTemplate.Directory = systemTemplate.Directory;
                    userTemplate.LogoPath = systemTemplate.Directory;
                    userTemplate.Description = systemTemplate.Description;
                    userTemplate.IsUsed = true;

                    // Only templates with saved overrides are reconciled, so an empty override set
                    // stays empty.
                    if (userTemplate.ConfigurationOverrides.Count > 0)
                    {
                        var defaults = this.GetDefaults(systemTemplate.FileName, systemTemplate.Directory);
                        this.UpdateOverrides(userTemplate.ConfigurationOverrides, defaults);
                    }
                }
            }
        }

        private void MergeCustomTemplates()
        {
            var commonDocuments = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
            // This folder holds the shared templates file and also serves as the logo path for
            // every custom template.
            var logoPath = Path.Combine(commonDocuments, "VelteVik\\");
            var customTemplateCollectionPath = Path.Combine(logoPath, FileNames.TemplatesFile);

            if (!File.Exists(customTemplateCollectionPath))
            {
                // Without the shared file, custom entries reset by HandleExistingTemplates stay
                // unused and are removed in InitMyTemplates.
                return;
            }

            var jsonReader = new JsonReader<TemplateCollection>();
            var customTemplates = jsonReader.Read(customTemplateCollectionPath);

            foreach (var customTemplate in customTemplates.Items)
            {
                // The type is forced to CustomConfig before matching, so only entries already
                // stored as CustomConfig can match.
                customTemplate.Type = TemplateType.CustomConfig;
                customTemplate.IsUsed = true;
                customTemplate.Directory = this.StylesheetFolder;
                customTemplate.LogoPath = logoPath;

                var userTemplate = this.Templates.Items.FirstOrDefault(u =>
                                                                       (u.FileName == customTemplate.FileName) &&
                                                                       (u.Object == customTemplate.Object) &&
                                                                       (u.Method == customTemplate.Method) &&
                                                                       (u.Regulation == customTemplate.Regulation) &&
                                                                       (u.Type == customTemplate.Type));

                if (userTemplate == null)
                {
                    // Unmatched custom templates go right after the first entry; Insert at index 1
                    // requires Items to hold at least one entry, otherwise it throws
                    // ArgumentOutOfRangeException.
                    this.Templates.Items.Insert(1, customTemplate);
                }
                else
                {
                    userTemplate.Directory = customTemplate.Directory;
                    userTemplate.Description = customTemplate.Description;
                    userTemplate.IsUsed = true;
                    userTemplate.LogoPath = logoPath;

                    if (userTemplate.ConfigurationOverrides.Count > 0)
                    {
                        var defaults = this.GetDefaults(customTemplate.FileName, customTemplate.Directory);
                        this.UpdateOverrides(userTemplate.ConfigurationOverrides, defaults);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles saved overrides with the current default key set. Saved values are kept for
        /// keys the defaults still list, new keys get their default values, and keys the defaults
        /// no longer list are dropped. For example, target {a:1, b:2} and source {a:0, c:3} give
        /// {a:1, c:3}, and an empty source empties the target.
        /// </summary>
        private void UpdateOverrides(System.Collections.Generic.Dictionary<string, string> target,
                                     System.Collections.Generic.Dictionary<string, string> source)
        {
            foreach (var kvp in source)
            {
                if (!target.ContainsKey(kvp.Key))
                {
                    target.Add(kvp.Key, kvp.Value);
                }
            }

            // ToList copies the entries so that removing from target inside the loop is allowed.
            foreach (var kvp in target.ToList())
            {
                if (!source.ContainsKey(kvp.Key))
                {
                    target.Remove(kvp.Key);
                }
            }
        }

        private System.Collections.Generic.Dictionary<string, string> GetDefaults(string xslFile, string directory)
        {
            // Defaults come from the configuration subfolder of the template directory; when it is
            // missing, the empty result makes UpdateOverrides clear every saved override.
            var configDir = Path.Combine(directory, FileNames.ConfigSubDirectory);

            if (Directory.Exists(configDir))
            {
                var reader = new XslConfigurationReader();
                return reader.GetDefaultParams(configDir, xslFile);
            }
            else
            {
                return new System.Collections.Generic.Dictionary<string, string>();
            }
        }
    }
}
