/*
 * Shows a modal dialog for editing the variables passed to an XSL template, backed by a view model
 * taken from the app's service provider. ShowDialog loads the template and the current variables
 * into that view model, then turns the button the user pressed into the dictionary it returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.ViewModels.ViewModel;

namespace VelteVik.Dialogs
{
    public sealed partial class XslVariablesDialog : ContentDialog, IVariablesDialogService
    {
        private readonly UIElement m_UIElement;

        public XslVariablesDialog(UIElement uiElement)
        {
            m_UIElement = uiElement;
            InitializeComponent();
            // The view model may be null here, and DataContext is then left unset.
            ViewModel = App.ServiceProvider?.GetService<XslVariablesDialogViewModel>();
            if (ViewModel != null)
            {
                Root.DataContext = ViewModel;
            }
        }

        public XslVariablesDialogViewModel ViewModel { get; private set; }

        public async Task<Dictionary<string, string>> ShowDialog(Template xslFile, Dictionary<string, string> xslVariables)
        {
            // A ContentDialog needs a XamlRoot before ShowAsync, so it borrows the one from the
            // host element.
            XamlRoot = m_UIElement.XamlRoot;
            ViewModel.UserVariables = xslVariables;
            ViewModel.XslFile = xslFile;
            ViewModel.PrepareParamsSet();

            ContentDialogResult result = await ShowAsync();
            // Primary returns the edited set, Secondary returns an empty dictionary, and any other
            // close returns the caller's dictionary unchanged.
            if (result == ContentDialogResult.Primary)
            {
                return ViewModel.XslParamSet.ToDictionary();
            }
            if (result == ContentDialogResult.Secondary)
            {
                return new Dictionary<string, string>();
            }
            return xslVariables;
        }
    }
}
