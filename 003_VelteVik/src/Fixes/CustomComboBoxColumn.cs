/*
 * Extends the grid's combo box column so that taps on its editor combo box are marked handled;
 * handlers are attached when the editor is created and removed when it unloads.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Telerik.UI.Xaml.Controls.Grid;
using WinUIComboBox = Microsoft.UI.Xaml.Controls.ComboBox;

namespace VelteVik.Fixes;

public class CustomComboBoxColumn : DataGridComboBoxColumn
{
    public override FrameworkElement CreateEditorContentVisual()
    {
        WinUIComboBox comboBox = (WinUIComboBox)base.CreateEditorContentVisual();

        comboBox.Unloaded += ComboBox_Unloaded;
        comboBox.Tapped += ComboBox_Tapped;

        return comboBox;
    }

    private void ComboBox_Unloaded(object sender, RoutedEventArgs e)
    {
        WinUIComboBox comboBox = (WinUIComboBox)sender;
        // Detaching here keeps each created editor from staying subscribed after it leaves the
        // tree.
        comboBox.Unloaded -= ComboBox_Unloaded;
        comboBox.Tapped -= ComboBox_Tapped;
    }

    private void ComboBox_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Marking the tap handled stops it from routing up to parent elements such as the grid.
        e.Handled = true;
    }
}
