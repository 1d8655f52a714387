/*
 * Code-behind for a WinUI page that resolves its view model from the app's service provider when
 * constructed and runs that view model's save command when navigation away begins.
 */
using Microsoft.Extensions.DependencyInjection;

namespace VelteVik.Pages;

public sealed partial class CustomizeTemplatesPage
{
    public CustomizeTemplatesPage()
    {
        InitializeComponent();

        // ViewModel ends up null if the provider is null or the type isn't registered, which is
        // why OnNavigatingFrom checks it for null.
        this.ViewModel = App.ServiceProvider?.GetService<ViewModels.ViewModel.CustomizeTemplatesViewModel>()!;
    }

    protected override void OnNavigatingFrom(Microsoft.UI.Xaml.Navigation.NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);

        // Save before leaving
        ViewModel?.SaveCommand.Execute(this);
    }

    public ViewModels.ViewModel.CustomizeTemplatesViewModel ViewModel { get; }
}
