/*
 * WinUI settings page that resolves its view model from the app's service provider, then runs the
 * view model's save command whenever navigation leaves the page.
 */
namespace VelteVik.Pages;

using global::VelteVik.ViewModels.ViewModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

public sealed partial class SettingsPage : Page
{
    public SettingsPage()
    {
        this.InitializeComponent();
        // Stays null when no provider or registration exists, so later uses guard with ?.
        this.ViewModel = App.ServiceProvider?.GetService<SettingsPageViewModel>();
    }

    public SettingsPageViewModel? ViewModel { get; }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        this.ViewModel?.SaveCommand.Execute(null);
    }
}
