#pragma warning disable 1591

namespace VelteVik.VelteVik_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void StaticInitializer_107_Color()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle);
        }

        private void StaticInitializer_108_Uri()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Uri).TypeHandle);
        }

        private void StaticInitializer_109_SplitButton()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.SplitButton).TypeHandle);
        }

        private void StaticInitializer_111_ICommand()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle);
        }

        private void StaticInitializer_112_MainPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelteVik.Pages.MainPage).TypeHandle);
        }

        private void StaticInitializer_113_DataGridDateColumn()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Grid.DataGridDateColumn).TypeHandle);
        }

        private void StaticInitializer_114_DataGridUserCommand()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Grid.Commands.DataGridUserCommand).TypeHandle);
        }

        private void StaticInitializer_115_DataGridCommand()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Grid.Commands.DataGridCommand).TypeHandle);
        }

        private void StaticInitializer_116_CommandId()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId).TypeHandle);
        }

        private void StaticInitializer_117_QueryPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelteVik.Pages.QueryPage).TypeHandle);
        }

        private void StaticInitializer_118_QueryPageViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelteVik.ViewModels.ViewModel.QueryPageViewModel).TypeHandle);
        }

        private void StaticInitializer_119_SettingsPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelteVik.Pages.SettingsPage).TypeHandle);
        }

        private void StaticInitializer_120_SettingsPageViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelteVik.ViewModels.ViewModel.SettingsPageViewModel).TypeHandle);
        }

        private void StaticInitializer_121_TreeViewNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        private void StaticInitializer_122_IList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        private void StaticInitializer_123_RadRadialMenu()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu).TypeHandle);
        }

        private void StaticInitializer_124_BindableCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.Core.BindableCollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>).TypeHandle);
        }

        private void StaticInitializer_125_ObservableCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>).TypeHandle);
        }

        private void StaticInitializer_126_Collection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>).TypeHandle);
        }

        private void StaticInitializer_127_RadialMenuItem()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem).TypeHandle);
        }

        private void StaticInitializer_128_CommandService()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Navigation.Menu.CommandService).TypeHandle);
        }

        private void StaticInitializer_129_CommandServiceBase()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>).TypeHandle);
        }

        private void StaticInitializer_130_ServiceBase()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.ServiceBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>).TypeHandle);
        }

        private void StaticInitializer_131_AttachableObject()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.AttachableObject<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>).TypeHandle);
        }

        private void StaticInitializer_132_CommandCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.CommandCollection<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>).TypeHandle);
        }

        private void StaticInitializer_133_AttachableObjectCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu, global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>).TypeHandle);
        }

        private void StaticInitializer_134_BindableCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.Core.BindableCollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>).TypeHandle);
        }

        private void StaticInitializer_135_ObservableCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>).TypeHandle);
        }

        private void StaticInitializer_136_Collection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>).TypeHandle);
        }

        private void StaticInitializer_137_ControlCommandBase()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>).TypeHandle);
        }

        private void StaticInitializer_138_RadialMenuTriggerBehavior()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuTriggerBehavior).TypeHandle);
        }

        private void StaticInitializer_139_AttachableObject()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.AttachableObject<global::Microsoft.UI.Xaml.FrameworkElement>).TypeHandle);
        }

        private void StaticInitializer_140_RadialMenuAttachTriggers()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers).TypeHandle);
        }

        private void StaticInitializer_141_BusyIndicatorAnimationAdapter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Primitives.BusyIndicator.BusyIndicatorAnimationAdapter).TypeHandle);
        }

        private void StaticInitializer_143_ChartAnnotationLabelDefinition()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelDefinition).TypeHandle);
        }

        private void StaticInitializer_144_ChartAnnotationLabelLocation()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation).TypeHandle);
        }

        private void StaticInitializer_147_ChartPalette()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Chart.ChartPalette).TypeHandle);
        }

        private void StaticInitializer_148_PaletteEntryCollection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection).TypeHandle);
        }

        private void StaticInitializer_149_List()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Media.Brush>).TypeHandle);
        }

        private void MapAdd_0_XamlControlsResources(
            object instance,
            object key,
            object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> instanceAsTyped = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            object keyTyped = (object)key;
            object itemTyped = (object)item;

            instanceAsTyped.Add(keyTyped, itemTyped);
        }

        private void VectorAdd_26_DataGridColumnCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn>)instance;
            global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn itemTyped = (global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_27_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn>)instance;
            global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn itemTyped = (global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_28_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn>)instance;
            global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn itemTyped = (global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_29_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn>)instance;
            global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn itemTyped = (global::Telerik.UI.Xaml.Controls.Grid.DataGridColumn)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_44_CommandCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_45_AttachableObjectCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_46_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_47_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_48_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Grid.RadDataGrid>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_57_SortDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemTyped = (global::Telerik.Data.Core.SortDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_58_DataDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemTyped = (global::Telerik.Data.Core.SortDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_59_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemTyped = (global::Telerik.Data.Core.SortDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_60_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemTyped = (global::Telerik.Data.Core.SortDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_61_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemTyped = (global::Telerik.Data.Core.SortDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_68_GroupDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemTyped = (global::Telerik.Data.Core.GroupDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_69_DataDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemTyped = (global::Telerik.Data.Core.GroupDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_70_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemTyped = (global::Telerik.Data.Core.GroupDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_71_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemTyped = (global::Telerik.Data.Core.GroupDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_72_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemTyped = (global::Telerik.Data.Core.GroupDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_74_FilterDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemTyped = (global::Telerik.Data.Core.FilterDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_75_DataDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemTyped = (global::Telerik.Data.Core.FilterDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_76_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemTyped = (global::Telerik.Data.Core.FilterDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_77_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemTyped = (global::Telerik.Data.Core.FilterDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_78_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemTyped = (global::Telerik.Data.Core.FilterDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_80_AggregateDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemTyped = (global::Telerik.Data.Core.AggregateDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_81_DataDescriptorCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemTyped = (global::Telerik.Data.Core.AggregateDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_82_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemTyped = (global::Telerik.Data.Core.AggregateDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_83_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemTyped = (global::Telerik.Data.Core.AggregateDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_84_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemTyped = (global::Telerik.Data.Core.AggregateDescriptorBase)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_93_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<object> instanceAsTyped = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemTyped = (object)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_94_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<object> instanceAsTyped = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemTyped = (object)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_95_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<object> instanceAsTyped = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemTyped = (object)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_122_IList(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode itemTyped = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_124_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>)instance;
            global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem itemTyped = (global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_125_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>)instance;
            global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem itemTyped = (global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_126_Collection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>)instance;
            global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem itemTyped = (global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_132_CommandCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_133_AttachableObjectCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_134_BindableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>)item;

            instanceAsTyped.Add(itemTyped);
        }

        private void VectorAdd_135_ObservableCollection(
            object instance,
            object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>> instanceAsTyped = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu> itemTyped = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>)item;

            instanceAsTyped.Add(itemTyped);
        }
    }
}
