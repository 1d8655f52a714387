/*
 * Page that gets its view model from the app's service provider, puts focus in TbxLicensePlate
 * once loaded, and runs the view model's find command when Enter is pressed while that box has
 * focus.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using VelteVik.ViewModels.ViewModel;
using WinUIWindow = Microsoft.UI.Xaml.Window;
using Microsoft.UI.Windowing;

namespace VelteVik.Pages;

/// <summary>
/// 照会
/// </summary>
public sealed partial class QueryPage : Page
{
    /// <summary>
    /// ViewModel
    /// </summary>
    public QueryPageViewModel? ViewModel { get; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public QueryPage()
    {
        InitializeComponent();

        // ViewModel stays null if the provider or the registration is missing, so the
        // null-conditional call below then does nothing.
        ViewModel = App.ServiceProvider?.GetService<QueryPageViewModel>();

        Loaded += (sender, args) =>
        {
            // This runs on Loaded because the box can't take focus before it is in the visual
            // tree, and selecting all lets new typing replace the old text.
            TbxLicensePlate.Focus(FocusState.Programmatic);
            TbxLicensePlate.SelectAll();
        };
    }

    /// <summary>
    /// キー押下時ハンドラ
    /// </summary>
    protected override void OnKeyDown(KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            // Enter pressed in any other control is left unhandled.
            if (TbxLicensePlate.FocusState != FocusState.Unfocused)
            {
                ViewModel?.FindCommand.Execute(this);
                e.Handled = true;
            }
        }

        base.OnKeyDown(e);
    }
}
