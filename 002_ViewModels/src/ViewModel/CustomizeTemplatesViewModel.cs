/*
 * Backs a page for managing XSL templates. At initialization it takes its model from
 * Infrastructure.Templates. The user can then add a template picked from disk, or duplicate,
 * configure or delete the selected one, and each of these changes ends in Save, which calls
 * Infrastructure.WriteMyTemplates. The Can* predicates enable commands from the selected
 * template's type and customization flag, and MvvmGen re-evaluates them whenever SelectedTemplate
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using MvvmGen;
using MvvmGen.Commands;
using MvvmGen.Events;
using MvvmGen.ViewModels;
using WinRT;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.Events;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace VelteVik.ViewModels.ViewModel;

[ViewModel(ModelType = typeof(TemplateCollection))]
[Inject(typeof(IVariablesDialogService))]
[Inject(typeof(IEventAggregator))]
[Inject(typeof(IInfrastructure))]
[Inject(typeof(IResourceLoader))]
[Inject(typeof(ILogger<CustomizeTemplatesViewModel>))]
public partial class CustomizeTemplatesViewModel
{
    /// <summary>
    /// Supplies the owner window handle that a desktop app must give a FileOpenPicker before
    /// showing it.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern nint GetActiveWindow();
    
    [Property]
    private Template m_SelectedTemplate;
    
    [Command]
    private async void AddNew()
    {
        var picker = new FileOpenPicker
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary
        };
        // Binds the picker to the active window through the COM interface declared at the end of
        // the class, so the dialog has an owner.
        var initializeWithWindow = picker.As<IInitializeWithWindow>();
        initializeWithWindow.Initialize(GetActiveWindow());
        picker.FileTypeFilter.Add(".xsl");

        // Open the picker for the user to pick a file
        var file = await picker.PickSingleFileAsync();
        // A null file means the picker was dismissed, so nothing is added or saved.
        if (file != null)
        {
            var name = file.Path;
            
            // The full path becomes the name, and the template is typed User, so CanDelete allows
            // removing it later.
            var template = new Template(
                name, "?", "", "", "",
                TemplateType.User,
                ResourceLoader) { IsUsed = true };
            Model.Items.Add(template);
            Logger?.LogDebug("added new template " + name);
            Save();
        }
    }
    
    [Property]
    private IEnumerable<string> m_ResultObjects;
    
    [Command("CanCustomize")]
    private async void ConfigureTemplate()
    {
        // the dialog gets a copy: cancelled, it hands back what it was given, and the overrides are cleared below
        var result = await VariablesDialogService.ShowDialog(SelectedTemplate, new Dictionary<string, string>(SelectedTemplate.ConfigurationOverrides));
        // The overrides are replaced wholesale by the dialog result, so keys dropped in the dialog
        // disappear here too.
        SelectedTemplate.ConfigurationOverrides.Clear();
        foreach (var item in result)
            SelectedTemplate.ConfigurationOverrides.Add(item.Key, item.Value);
        Save();
    }
    
    [CommandInvalidate(nameof(SelectedTemplate))]
    private bool CanCustomize()
    {
        // A null selection fails the property pattern and yields false.
        return SelectedTemplate is { AllowCustomize: true };
    }

    [CommandInvalidate(nameof(SelectedTemplate))]
    private bool CanDelete()
    {
        // Only SystemDuplicate and User templates can be deleted; any other type keeps Delete
        // disabled.
        return SelectedTemplate is { Type: TemplateType.SystemDuplicate or TemplateType.User };
    }
    
    [CommandInvalidate(nameof(SelectedTemplate))]
    private bool CanCopy()
    {
        return SelectedTemplate is { AllowCustomize: true };
    }
    
    [Command("CanDelete")]
    private void Delete()
    {
        Model.Items.Remove(SelectedTemplate);
        // Clearing the selection also re-runs the Can* checks, which disables the selection-based
        // commands.
        SelectedTemplate = null;
        Save();
    }
    
    [Command]
    private void GoBack()
    {
        EventAggregator?.Publish(new NavigationEvent(Pages.MainPage, null));
    }
    
    [Command]
    private void Save()
    {
        Logger?.LogDebug($"save templates configuration, {Model.Items.Count} templates");
        Infrastructure.WriteMyTemplates();
    }
    
    [Command("CanCopy")]
    private void Duplicate()
    {
        Logger?.LogDebug("duplicate template " + SelectedTemplate.FileName);
        // An empty Object on the copy is set to "?", which is the first entry of ResultObjects.
        Template template = new Template(SelectedTemplate, ResourceLoader);
        if (string.IsNullOrEmpty(template.Object))
            template.Object = "?";
        Model.Items.Add(template);
        // Selecting the copy makes it the target of the next configure or delete.
        SelectedTemplate = template;
        Save();
    }
    
    public ObservableCollection<Template> Items
    {
        get => Model.Items;
        // Raises change notification only when a different collection instance is assigned.
        set
        {
            if (Model.Items != value)
            {
                Model.Items = value;
                OnPropertyChanged();
            }
        }
    }

    partial void OnInitialize()
    {
        Logger?.LogDebug("init");
        // The model comes from Infrastructure rather than being built here, and Save passes
        // nothing to WriteMyTemplates.
        Model = this.Infrastructure.Templates;
        // A fixed choice list, with "?" first as the placeholder value.
        string[] resultObjects = [
            "?",
            "ADAS",
            "AIRCONDITION",
            "BRAKE",
            "BRAKE_FLUID",
            "CAR_MEASUREMENT",
            "COATING_THICKNESS",
            "DIAGNOSIS",
            "EMISSION",
            "HEAD_LIGHT",
            "MOTOR_TEST",
            "NOISE",
            "OBFCM",
            "OIL_MANAGEMENT",
            "SAFETY_CHECK",
            "SIDE_SLIP",
            "SUSPENSION",
            "TIRE_CHECK",
            "TRANSMISSION_FLUSHING",
            "VISUAL_INSPECTION",
            "WHEEL_ALIGNMENT",
            "WHEELBALANCER"
        ];
        ResultObjects = resultObjects;
        
        // Templates loaded from infrastructure receive the resource loader here, while new ones
        // get it through their constructor.
        foreach (var template in Model.Items)
        {
            template.SetResourceLoader(ResourceLoader);
        }
    }
    
    /// <summary>
    /// Declares the IUnknown-based COM interface used to give the picker its window handle.
    /// </summary>
    [ComImport, Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    private interface IInitializeWithWindow
    {
        void Initialize([In] nint hwnd);
    }
}
