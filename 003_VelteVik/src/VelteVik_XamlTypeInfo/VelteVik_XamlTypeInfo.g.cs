#pragma warning disable 1591

namespace VelteVik.VelteVik_XamlTypeInfo
{
    using System;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Markup;
    using Microsoft.UI.Xaml.Media;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
                case 0:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    ((XamlUserType)xamlType).Activator = Activate_0_XamlControlsResources;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_0_XamlControlsResources;
                    ((XamlUserType)xamlType).DictionaryAdd = MapAdd_0_XamlControlsResources;
                    ((XamlUserType)xamlType).AddMemberName("UseCompactResources");
                    break;
                case 1:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 2:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 3:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 4:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                    ((XamlUserType)xamlType).Activator = Activate_4_DataGridColumnHeader;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_4_DataGridColumnHeader;
                    ((XamlUserType)xamlType).AddMemberName("Content");
                    ((XamlUserType)xamlType).AddMemberName("FilterGlyphVisibility");
                    ((XamlUserType)xamlType).AddMemberName("ResizeHandleVisiblity");
                    ((XamlUserType)xamlType).AddMemberName("SortDirection");
                    break;
                case 5:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_5_RadControl;
                    ((XamlUserType)xamlType).AddMemberName("CurrentVisualState");
                    break;
                case 6:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 7:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 8:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_8_SortDirection;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.SortDirection.None);
                    ((XamlUserType)xamlType).AddEnumValue("Ascending", global::Telerik.UI.Xaml.Controls.Grid.SortDirection.Ascending);
                    ((XamlUserType)xamlType).AddEnumValue("Descending", global::Telerik.UI.Xaml.Controls.Grid.SortDirection.Descending);
                    break;
                case 9:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_9_Enum;
                    break;
                case 10:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_10_ValueType;
                    break;
                case 11:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 12:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_12_MessageDialog;
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 13:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 14:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 15:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_15_XslVariablesDialog;
                    ((XamlUserType)xamlType).AddMemberName("ViewModel");
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 16:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("MvvmGen.ViewModels.ViewModelBase"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_16_XslVariablesDialogViewModel;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 17:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_17_ViewModelBase;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_17_ViewModelBase;
                    break;
                case 18:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_18_MainWindow;
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 19:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 20:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                    ((XamlUserType)xamlType).Activator = Activate_20_RadDataGrid;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_20_RadDataGrid;
                    ((XamlUserType)xamlType).AddMemberName("RowHeight");
                    ((XamlUserType)xamlType).AddMemberName("IsSynchronizedWithCurrentItem");
                    ((XamlUserType)xamlType).AddMemberName("ItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("SelectionMode");
                    ((XamlUserType)xamlType).AddMemberName("SelectedItem");
                    ((XamlUserType)xamlType).AddMemberName("AutoGenerateColumns");
                    ((XamlUserType)xamlType).AddMemberName("UserGroupMode");
                    ((XamlUserType)xamlType).AddMemberName("UserFilterMode");
                    ((XamlUserType)xamlType).AddMemberName("UserEditMode");
                    ((XamlUserType)xamlType).AddMemberName("Columns");
                    ((XamlUserType)xamlType).AddMemberName("FrozenColumnCount");
                    ((XamlUserType)xamlType).AddMemberName("ColumnDataOperationsMode");
                    ((XamlUserType)xamlType).AddMemberName("CanUserChooseColumns");
                    ((XamlUserType)xamlType).AddMemberName("RealizedItemsVerticalBufferScale");
                    ((XamlUserType)xamlType).AddMemberName("IsBusyIndicatorEnabled");
                    ((XamlUserType)xamlType).AddMemberName("UserColumnReorderMode");
                    ((XamlUserType)xamlType).AddMemberName("ColumnResizeHandleDisplayMode");
                    ((XamlUserType)xamlType).AddMemberName("UserSortMode");
                    ((XamlUserType)xamlType).AddMemberName("IndentWidth");
                    ((XamlUserType)xamlType).AddMemberName("GroupHeaderDisplayMode");
                    ((XamlUserType)xamlType).AddMemberName("GroupHeaderTemplate");
                    ((XamlUserType)xamlType).AddMemberName("GroupHeaderTemplateSelector");
                    ((XamlUserType)xamlType).AddMemberName("GroupHeaderStyle");
                    ((XamlUserType)xamlType).AddMemberName("GroupHeaderStyleSelector");
                    ((XamlUserType)xamlType).AddMemberName("Commands");
                    ((XamlUserType)xamlType).AddMemberName("CommandService");
                    ((XamlUserType)xamlType).AddMemberName("DragBehavior");
                    ((XamlUserType)xamlType).AddMemberName("ListenForNestedPropertyChange");
                    ((XamlUserType)xamlType).AddMemberName("GroupPanelPosition");
                    ((XamlUserType)xamlType).AddMemberName("CurrentItem");
                    ((XamlUserType)xamlType).AddMemberName("EnsureCurrentItemIntoView");
                    ((XamlUserType)xamlType).AddMemberName("IncrementalLoadingMode");
                    ((XamlUserType)xamlType).AddMemberName("SortDescriptors");
                    ((XamlUserType)xamlType).AddMemberName("GroupDescriptors");
                    ((XamlUserType)xamlType).AddMemberName("FilterDescriptors");
                    ((XamlUserType)xamlType).AddMemberName("AggregateDescriptors");
                    ((XamlUserType)xamlType).AddMemberName("AggregateRowBackground");
                    ((XamlUserType)xamlType).AddMemberName("RowBackground");
                    ((XamlUserType)xamlType).AddMemberName("RowBackgroundSelector");
                    ((XamlUserType)xamlType).AddMemberName("AlternateRowBackground");
                    ((XamlUserType)xamlType).AddMemberName("AlternationStep");
                    ((XamlUserType)xamlType).AddMemberName("AlternationStartIndex");
                    ((XamlUserType)xamlType).AddMemberName("GridLinesBrush");
                    ((XamlUserType)xamlType).AddMemberName("GridLinesVisibility");
                    ((XamlUserType)xamlType).AddMemberName("GridLinesThickness");
                    ((XamlUserType)xamlType).AddMemberName("ExternalEditor");
                    ((XamlUserType)xamlType).AddMemberName("HideFlyoutOnBackButtonPressed");
                    ((XamlUserType)xamlType).AddMemberName("HitTestService");
                    ((XamlUserType)xamlType).AddMemberName("RowDetailsDisplayMode");
                    ((XamlUserType)xamlType).AddMemberName("RowDetailsTemplate");
                    ((XamlUserType)xamlType).AddMemberName("SelectionUnit");
                    ((XamlUserType)xamlType).AddMemberName("SelectedItems");
                    break;
                case 21:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 22:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_22_DataGridSelectionMode;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionMode.None);
                    ((XamlUserType)xamlType).AddEnumValue("Single", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionMode.Single);
                    ((XamlUserType)xamlType).AddEnumValue("Multiple", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionMode.Multiple);
                    ((XamlUserType)xamlType).AddEnumValue("Extended", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionMode.Extended);
                    break;
                case 23:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_23_DataGridUserGroupMode;
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserGroupMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Enabled", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserGroupMode.Enabled);
                    ((XamlUserType)xamlType).AddEnumValue("Disabled", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserGroupMode.Disabled);
                    break;
                case 24:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_24_DataGridUserFilterMode;
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserFilterMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Enabled", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserFilterMode.Enabled);
                    ((XamlUserType)xamlType).AddEnumValue("Disabled", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserFilterMode.Disabled);
                    break;
                case 25:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_25_DataGridUserEditMode;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserEditMode.None);
                    ((XamlUserType)xamlType).AddEnumValue("Inline", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserEditMode.Inline);
                    ((XamlUserType)xamlType).AddEnumValue("External", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserEditMode.External);
                    break;
                case 26:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.UI.Xaml.Controls.Grid.DataGridColumn>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_26_DataGridColumnCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_26_DataGridColumnCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 27:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Grid.DataGridColumn>"));
                    ((XamlUserType)xamlType).Activator = Activate_27_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_27_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_27_BindableCollection;
                    break;
                case 28:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Grid.DataGridColumn>"));
                    ((XamlUserType)xamlType).Activator = Activate_28_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_28_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_28_ObservableCollection;
                    break;
                case 29:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_29_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_29_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_29_Collection;
                    break;
                case 30:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_30_DataGridColumn;
                    ((XamlUserType)xamlType).AddMemberName("IsCellFlyoutEnabled");
                    ((XamlUserType)xamlType).AddMemberName("CellDecorationStyle");
                    ((XamlUserType)xamlType).AddMemberName("CellDecorationStyleSelector");
                    ((XamlUserType)xamlType).AddMemberName("AggregatesTemplate");
                    ((XamlUserType)xamlType).AddMemberName("Name");
                    ((XamlUserType)xamlType).AddMemberName("CanUserEdit");
                    ((XamlUserType)xamlType).AddMemberName("CanUserResize");
                    ((XamlUserType)xamlType).AddMemberName("CanUserFilter");
                    ((XamlUserType)xamlType).AddMemberName("CanUserReorder");
                    ((XamlUserType)xamlType).AddMemberName("CanUserGroup");
                    ((XamlUserType)xamlType).AddMemberName("CanUserSort");
                    ((XamlUserType)xamlType).AddMemberName("IsVisible");
                    ((XamlUserType)xamlType).AddMemberName("HeaderStyle");
                    ((XamlUserType)xamlType).AddMemberName("SizeMode");
                    ((XamlUserType)xamlType).AddMemberName("Width");
                    ((XamlUserType)xamlType).AddMemberName("ActualWidth");
                    ((XamlUserType)xamlType).AddMemberName("IsAutoGenerated");
                    ((XamlUserType)xamlType).AddMemberName("Header");
                    ((XamlUserType)xamlType).AddMemberName("SortDirection");
                    ((XamlUserType)xamlType).AddMemberName("DataOperationsFlyoutTemplate");
                    break;
                case 31:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_31_RadDependencyObject;
                    break;
                case 32:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 33:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 34:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 35:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 36:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_36_DataGridColumnSizeMode;
                    ((XamlUserType)xamlType).AddEnumValue("Stretch", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnSizeMode.Stretch);
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnSizeMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Fixed", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnSizeMode.Fixed);
                    break;
                case 37:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 38:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_38_ColumnDataOperationsMode;
                    ((XamlUserType)xamlType).AddEnumValue("Inline", global::Telerik.UI.Xaml.Controls.Grid.Primitives.ColumnDataOperationsMode.Inline);
                    ((XamlUserType)xamlType).AddEnumValue("Flyout", global::Telerik.UI.Xaml.Controls.Grid.Primitives.ColumnDataOperationsMode.Flyout);
                    break;
                case 39:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_39_DataGridUserColumnReorderMode;
                    ((XamlUserType)xamlType).AddEnumValue("Interactive", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserColumnReorderMode.Interactive);
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserColumnReorderMode.None);
                    break;
                case 40:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_40_DataGridColumnResizeHandleDisplayMode;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnResizeHandleDisplayMode.None);
                    ((XamlUserType)xamlType).AddEnumValue("Always", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnResizeHandleDisplayMode.Always);
                    ((XamlUserType)xamlType).AddEnumValue("OnColumnHeaderActionFlyoutOpen", global::Telerik.UI.Xaml.Controls.Grid.DataGridColumnResizeHandleDisplayMode.OnColumnHeaderActionFlyoutOpen);
                    break;
                case 41:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_41_DataGridUserSortMode;
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserSortMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserSortMode.None);
                    ((XamlUserType)xamlType).AddEnumValue("Single", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserSortMode.Single);
                    ((XamlUserType)xamlType).AddEnumValue("Multiple", global::Telerik.UI.Xaml.Controls.Grid.DataGridUserSortMode.Multiple);
                    break;
                case 42:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_42_DataGridGroupHeaderDisplayMode;
                    ((XamlUserType)xamlType).AddEnumValue("Frozen", global::Telerik.UI.Xaml.Controls.Grid.DataGridGroupHeaderDisplayMode.Frozen);
                    ((XamlUserType)xamlType).AddEnumValue("Scrollable", global::Telerik.UI.Xaml.Controls.Grid.DataGridGroupHeaderDisplayMode.Scrollable);
                    break;
                case 43:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 44:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Grid.RadDataGrid, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_44_CommandCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_44_CommandCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 45:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_45_AttachableObjectCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_45_AttachableObjectCollection;
                    break;
                case 46:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>"));
                    ((XamlUserType)xamlType).Activator = Activate_46_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_46_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_46_BindableCollection;
                    break;
                case 47:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>>"));
                    ((XamlUserType)xamlType).Activator = Activate_47_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_47_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_47_ObservableCollection;
                    break;
                case 48:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_48_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_48_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_48_Collection;
                    break;
                case 49:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_49_ControlCommandBase;
                    break;
                case 50:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_50_AttachableObject;
                    ((XamlUserType)xamlType).AddMemberName("Owner");
                    break;
                case 51:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_51_CommandService;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 52:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_52_CommandServiceBase;
                    break;
                case 53:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_53_ServiceBase;
                    break;
                case 54:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_54_DataGridDragBehavior;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 55:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_55_GroupPanelPosition;
                    ((XamlUserType)xamlType).AddEnumValue("Left", global::Telerik.UI.Xaml.Controls.Grid.GroupPanelPosition.Left);
                    ((XamlUserType)xamlType).AddEnumValue("Bottom", global::Telerik.UI.Xaml.Controls.Grid.GroupPanelPosition.Bottom);
                    ((XamlUserType)xamlType).AddEnumValue("Top", global::Telerik.UI.Xaml.Controls.Grid.GroupPanelPosition.Top);
                    ((XamlUserType)xamlType).AddEnumValue("TopInline", global::Telerik.UI.Xaml.Controls.Grid.GroupPanelPosition.TopInline);
                    break;
                case 56:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_56_BatchLoadingMode;
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Telerik.Core.Data.BatchLoadingMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Explicit", global::Telerik.Core.Data.BatchLoadingMode.Explicit);
                    break;
                case 57:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_57_SortDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_57_SortDescriptorCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 58:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_58_DataDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_58_DataDescriptorCollection;
                    break;
                case 59:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_59_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_59_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_59_BindableCollection;
                    break;
                case 60:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.SortDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_60_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_60_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_60_ObservableCollection;
                    break;
                case 61:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_61_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_61_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_61_Collection;
                    break;
                case 62:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_62_SortDescriptorBase;
                    ((XamlUserType)xamlType).AddMemberName("Comparer");
                    break;
                case 63:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_63_OrderedDescriptor;
                    ((XamlUserType)xamlType).AddMemberName("SortOrder");
                    break;
                case 64:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_64_DataDescriptor;
                    break;
                case 65:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_65_ViewModelBase;
                    break;
                case 66:
                    xamlType = new XamlUserType(this, typeName,  type, null);
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_66_IComparer;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 67:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_67_SortOrder;
                    ((XamlUserType)xamlType).AddEnumValue("Ascending", global::Telerik.Data.Core.SortOrder.Ascending);
                    ((XamlUserType)xamlType).AddEnumValue("Descending", global::Telerik.Data.Core.SortOrder.Descending);
                    break;
                case 68:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_68_GroupDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_68_GroupDescriptorCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 69:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_69_DataDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_69_DataDescriptorCollection;
                    break;
                case 70:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_70_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_70_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_70_BindableCollection;
                    break;
                case 71:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_71_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_71_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_71_ObservableCollection;
                    break;
                case 72:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_72_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_72_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_72_Collection;
                    break;
                case 73:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_73_GroupDescriptorBase;
                    ((XamlUserType)xamlType).AddMemberName("DisplayContent");
                    break;
                case 74:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_74_FilterDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_74_FilterDescriptorCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 75:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_75_DataDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_75_DataDescriptorCollection;
                    break;
                case 76:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_76_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_76_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_76_BindableCollection;
                    break;
                case 77:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_77_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_77_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_77_ObservableCollection;
                    break;
                case 78:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_78_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_78_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_78_Collection;
                    break;
                case 79:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_79_FilterDescriptorBase;
                    break;
                case 80:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_80_AggregateDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_80_AggregateDescriptorCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 81:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_81_DataDescriptorCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_81_DataDescriptorCollection;
                    break;
                case 82:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_82_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_82_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_82_BindableCollection;
                    break;
                case 83:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                    ((XamlUserType)xamlType).Activator = Activate_83_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_83_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_83_ObservableCollection;
                    break;
                case 84:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_84_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_84_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_84_Collection;
                    break;
                case 85:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_85_AggregateDescriptorBase;
                    ((XamlUserType)xamlType).AddMemberName("Format");
                    break;
                case 86:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 87:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_87_ObjectSelector;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 88:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_88_GridLinesVisibility;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Primitives.GridLinesVisibility.None);
                    ((XamlUserType)xamlType).AddEnumValue("Horizontal", global::Telerik.UI.Xaml.Controls.Primitives.GridLinesVisibility.Horizontal);
                    ((XamlUserType)xamlType).AddEnumValue("Vertical", global::Telerik.UI.Xaml.Controls.Primitives.GridLinesVisibility.Vertical);
                    ((XamlUserType)xamlType).AddEnumValue("Both", global::Telerik.UI.Xaml.Controls.Primitives.GridLinesVisibility.Both);
                    break;
                case 89:
                    xamlType = new XamlUserType(this, typeName,  type, null);
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_89_IGridExternalEditor;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 90:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_90_HitTestService;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 91:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_91_DataGridRowDetailsMode;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Grid.DataGridRowDetailsMode.None);
                    ((XamlUserType)xamlType).AddEnumValue("Single", global::Telerik.UI.Xaml.Controls.Grid.DataGridRowDetailsMode.Single);
                    break;
                case 92:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_92_DataGridSelectionUnit;
                    ((XamlUserType)xamlType).AddEnumValue("Row", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionUnit.Row);
                    ((XamlUserType)xamlType).AddEnumValue("Cell", global::Telerik.UI.Xaml.Controls.Grid.DataGridSelectionUnit.Cell);
                    break;
                case 93:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Object>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_93_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_93_BindableCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 94:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                    ((XamlUserType)xamlType).Activator = Activate_94_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_94_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_94_ObservableCollection;
                    break;
                case 95:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_95_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_95_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_95_Collection;
                    break;
                case 96:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.DataGridTypedColumn"));
                    ((XamlUserType)xamlType).Activator = Activate_96_DataGridTextColumn;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_96_DataGridTextColumn;
                    ((XamlUserType)xamlType).AddMemberName("CellContentFormat");
                    ((XamlUserType)xamlType).AddMemberName("ShowDistinctValuesFilter");
                    break;
                case 97:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.DataGridColumn"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_97_DataGridTypedColumn;
                    ((XamlUserType)xamlType).AddMemberName("PropertyName");
                    ((XamlUserType)xamlType).AddMemberName("CellContentStyle");
                    ((XamlUserType)xamlType).AddMemberName("CellContentStyleSelector");
                    ((XamlUserType)xamlType).AddMemberName("CellEditorStyle");
                    break;
                case 98:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.DataGridComboBoxColumn"));
                    ((XamlUserType)xamlType).Activator = Activate_98_CustomComboBoxColumn;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_98_CustomComboBoxColumn;
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 99:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.DataGridTextColumn"));
                    ((XamlUserType)xamlType).Activator = Activate_99_DataGridComboBoxColumn;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_99_DataGridComboBoxColumn;
                    ((XamlUserType)xamlType).AddMemberName("ItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("ItemsSourcePath");
                    ((XamlUserType)xamlType).AddMemberName("SelectedValuePath");
                    ((XamlUserType)xamlType).AddMemberName("DisplayMemberPath");
                    break;
                case 100:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    ((XamlUserType)xamlType).Activator = Activate_100_CustomizeTemplatesPage;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_100_CustomizeTemplatesPage;
                    ((XamlUserType)xamlType).AddMemberName("ViewModel");
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 101:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 102:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 103:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("MvvmGen.ViewModels.ViewModelBase"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_103_CustomizeTemplatesViewModel;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 104:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    ((XamlUserType)xamlType).Activator = Activate_104_WebView2;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_104_WebView2;
                    ((XamlUserType)xamlType).AddMemberName("CanGoBack");
                    ((XamlUserType)xamlType).AddMemberName("CanGoForward");
                    ((XamlUserType)xamlType).AddMemberName("CoreWebView2");
                    ((XamlUserType)xamlType).AddMemberName("DefaultBackgroundColor");
                    ((XamlUserType)xamlType).AddMemberName("Source");
                    break;
                case 105:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 106:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_106_CoreWebView2;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 107:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_107_Color;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 108:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_108_Uri;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 109:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).Activator = Activate_109_SplitButton;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_109_SplitButton;
                    ((XamlUserType)xamlType).AddMemberName("Flyout");
                    ((XamlUserType)xamlType).AddMemberName("Command");
                    ((XamlUserType)xamlType).AddMemberName("CommandParameter");
                    break;
                case 110:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 111:
                    xamlType = new XamlUserType(this, typeName,  type, null);
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_111_ICommand;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 112:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    ((XamlUserType)xamlType).Activator = Activate_112_MainPage;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_112_MainPage;
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 113:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.DataGridTextColumn"));
                    ((XamlUserType)xamlType).Activator = Activate_113_DataGridDateColumn;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_113_DataGridDateColumn;
                    break;
                case 114:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Grid.Commands.DataGridCommand"));
                    ((XamlUserType)xamlType).Activator = Activate_114_DataGridUserCommand;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_114_DataGridUserCommand;
                    ((XamlUserType)xamlType).AddMemberName("Command");
                    ((XamlUserType)xamlType).AddMemberName("EnableDefaultCommand");
                    break;
                case 115:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Grid.RadDataGrid>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_115_DataGridCommand;
                    ((XamlUserType)xamlType).AddMemberName("Id");
                    break;
                case 116:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_116_CommandId;
                    ((XamlUserType)xamlType).AddEnumValue("Unknown", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.Unknown);
                    ((XamlUserType)xamlType).AddEnumValue("ColumnHeaderTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.ColumnHeaderTap);
                    ((XamlUserType)xamlType).AddEnumValue("GroupHeaderTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.GroupHeaderTap);
                    ((XamlUserType)xamlType).AddEnumValue("CellTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CellTap);
                    ((XamlUserType)xamlType).AddEnumValue("CellDoubleTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CellDoubleTap);
                    ((XamlUserType)xamlType).AddEnumValue("FlyoutGroupHeaderTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.FlyoutGroupHeaderTap);
                    ((XamlUserType)xamlType).AddEnumValue("FilterButtonTap", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.FilterButtonTap);
                    ((XamlUserType)xamlType).AddEnumValue("FilterRequested", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.FilterRequested);
                    ((XamlUserType)xamlType).AddEnumValue("CellPointerOver", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CellPointerOver);
                    ((XamlUserType)xamlType).AddEnumValue("GenerateColumn", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.GenerateColumn);
                    ((XamlUserType)xamlType).AddEnumValue("DataBindingComplete", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.DataBindingComplete);
                    ((XamlUserType)xamlType).AddEnumValue("BeginEdit", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.BeginEdit);
                    ((XamlUserType)xamlType).AddEnumValue("CancelEdit", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CancelEdit);
                    ((XamlUserType)xamlType).AddEnumValue("CommitEdit", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CommitEdit);
                    ((XamlUserType)xamlType).AddEnumValue("ValidateCell", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.ValidateCell);
                    ((XamlUserType)xamlType).AddEnumValue("LoadMoreData", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.LoadMoreData);
                    ((XamlUserType)xamlType).AddEnumValue("KeyDown", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.KeyDown);
                    ((XamlUserType)xamlType).AddEnumValue("CellHolding", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CellHolding);
                    ((XamlUserType)xamlType).AddEnumValue("ColumnHeaderAction", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.ColumnHeaderAction);
                    ((XamlUserType)xamlType).AddEnumValue("CellFlyoutAction", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.CellFlyoutAction);
                    ((XamlUserType)xamlType).AddEnumValue("ToggleColumnVisibility", global::Telerik.UI.Xaml.Controls.Grid.Commands.CommandId.ToggleColumnVisibility);
                    break;
                case 117:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    ((XamlUserType)xamlType).Activator = Activate_117_QueryPage;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_117_QueryPage;
                    ((XamlUserType)xamlType).AddMemberName("ViewModel");
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 118:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("MvvmGen.ViewModels.ViewModelBase"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_118_QueryPageViewModel;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 119:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    ((XamlUserType)xamlType).Activator = Activate_119_SettingsPage;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_119_SettingsPage;
                    ((XamlUserType)xamlType).AddMemberName("ViewModel");
                    ((XamlUserType)xamlType).SetIsLocalType();
                    break;
                case 120:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("MvvmGen.ViewModels.ViewModelBase"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_120_SettingsPageViewModel;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 121:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).Activator = Activate_121_TreeViewNode;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_121_TreeViewNode;
                    ((XamlUserType)xamlType).AddMemberName("Children");
                    ((XamlUserType)xamlType).AddMemberName("Content");
                    ((XamlUserType)xamlType).AddMemberName("Depth");
                    ((XamlUserType)xamlType).AddMemberName("HasChildren");
                    ((XamlUserType)xamlType).AddMemberName("HasUnrealizedChildren");
                    ((XamlUserType)xamlType).AddMemberName("IsExpanded");
                    ((XamlUserType)xamlType).AddMemberName("Parent");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 122:
                    xamlType = new XamlUserType(this, typeName,  type, null);
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_122_IList;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_122_IList;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 123:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                    ((XamlUserType)xamlType).Activator = Activate_123_RadRadialMenu;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_123_RadRadialMenu;
                    ((XamlUserType)xamlType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu.Items");
                    ((XamlUserType)xamlType).AddMemberName("Items");
                    ((XamlUserType)xamlType).AddMemberName("ShowToolTip");
                    ((XamlUserType)xamlType).AddMemberName("IsOpen");
                    ((XamlUserType)xamlType).AddMemberName("StartAngle");
                    ((XamlUserType)xamlType).AddMemberName("InnerNavigationRadiusFactor");
                    ((XamlUserType)xamlType).AddMemberName("InnerRadiusFactor");
                    ((XamlUserType)xamlType).AddMemberName("OuterRadiusFactor");
                    ((XamlUserType)xamlType).AddMemberName("ContentMenuBackgroundStyle");
                    ((XamlUserType)xamlType).AddMemberName("NavigationMenuBackgroundStyle");
                    ((XamlUserType)xamlType).AddMemberName("CommandService");
                    ((XamlUserType)xamlType).AddMemberName("Commands");
                    ((XamlUserType)xamlType).AddMemberName("TargetElement");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 124:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_124_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_124_BindableCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 125:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>"));
                    ((XamlUserType)xamlType).Activator = Activate_125_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_125_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_125_ObservableCollection;
                    break;
                case 126:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_126_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_126_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_126_Collection;
                    break;
                case 127:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                    ((XamlUserType)xamlType).Activator = Activate_127_RadialMenuItem;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_127_RadialMenuItem;
                    ((XamlUserType)xamlType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem.ChildItems");
                    ((XamlUserType)xamlType).AddMemberName("ChildItems");
                    ((XamlUserType)xamlType).AddMemberName("ToolTipContent");
                    ((XamlUserType)xamlType).AddMemberName("CommandParameter");
                    ((XamlUserType)xamlType).AddMemberName("IsEnabled");
                    ((XamlUserType)xamlType).AddMemberName("Command");
                    ((XamlUserType)xamlType).AddMemberName("ParentItem");
                    ((XamlUserType)xamlType).AddMemberName("IsSelected");
                    ((XamlUserType)xamlType).AddMemberName("GroupName");
                    ((XamlUserType)xamlType).AddMemberName("Selectable");
                    ((XamlUserType)xamlType).AddMemberName("Deselectable");
                    ((XamlUserType)xamlType).AddMemberName("Header");
                    ((XamlUserType)xamlType).AddMemberName("IconContent");
                    ((XamlUserType)xamlType).AddMemberName("ContentSectorBackground");
                    break;
                case 128:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_128_CommandService;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 129:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_129_CommandServiceBase;
                    break;
                case 130:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_130_ServiceBase;
                    break;
                case 131:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_131_AttachableObject;
                    ((XamlUserType)xamlType).AddMemberName("Owner");
                    break;
                case 132:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_132_CommandCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_132_CommandCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 133:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_133_AttachableObjectCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_133_AttachableObjectCollection;
                    break;
                case 134:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                    ((XamlUserType)xamlType).Activator = Activate_134_BindableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_134_BindableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_134_BindableCollection;
                    break;
                case 135:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                    ((XamlUserType)xamlType).Activator = Activate_135_ObservableCollection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_135_ObservableCollection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_135_ObservableCollection;
                    break;
                case 136:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_136_Collection;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_136_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_136_Collection;
                    break;
                case 137:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_137_ControlCommandBase;
                    break;
                case 138:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Microsoft.UI.Xaml.FrameworkElement>"));
                    ((XamlUserType)xamlType).Activator = Activate_138_RadialMenuTriggerBehavior;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_138_RadialMenuTriggerBehavior;
                    ((XamlUserType)xamlType).AddMemberName("AttachTriggers");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 139:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_139_AttachableObject;
                    ((XamlUserType)xamlType).AddMemberName("Owner");
                    break;
                case 140:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_140_RadialMenuAttachTriggers;
                    ((XamlUserType)xamlType).AddEnumValue("None", global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.None);
                    ((XamlUserType)xamlType).AddEnumValue("PointerPressed", global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PointerPressed);
                    ((XamlUserType)xamlType).AddEnumValue("PointerOver", global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PointerOver);
                    ((XamlUserType)xamlType).AddEnumValue("Focused", global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.Focused);
                    ((XamlUserType)xamlType).AddEnumValue("PressedOrFocused", global::Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PressedOrFocused);
                    break;
                case 141:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    ((XamlUserType)xamlType).Activator = Activate_141_BusyIndicatorAnimationAdapter;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_141_BusyIndicatorAnimationAdapter;
                    ((XamlUserType)xamlType).AddMemberName("Animation");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 142:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 143:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).Activator = Activate_143_ChartAnnotationLabelDefinition;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_143_ChartAnnotationLabelDefinition;
                    ((XamlUserType)xamlType).AddMemberName("Format");
                    ((XamlUserType)xamlType).AddMemberName("LabelTemplate");
                    ((XamlUserType)xamlType).AddMemberName("DefaultVisualStyle");
                    ((XamlUserType)xamlType).AddMemberName("Location");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalAlignment");
                    ((XamlUserType)xamlType).AddMemberName("VerticalAlignment");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalOffset");
                    ((XamlUserType)xamlType).AddMemberName("VerticalOffset");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 144:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_144_ChartAnnotationLabelLocation;
                    ((XamlUserType)xamlType).AddEnumValue("Left", global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Left);
                    ((XamlUserType)xamlType).AddEnumValue("Top", global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Top);
                    ((XamlUserType)xamlType).AddEnumValue("Right", global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Right);
                    ((XamlUserType)xamlType).AddEnumValue("Bottom", global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Bottom);
                    ((XamlUserType)xamlType).AddEnumValue("Inside", global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Inside);
                    break;
                case 145:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 146:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;
                case 147:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).Activator = Activate_147_ChartPalette;
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_147_ChartPalette;
                    ((XamlUserType)xamlType).AddMemberName("Name");
                    ((XamlUserType)xamlType).AddMemberName("FillEntries");
                    ((XamlUserType)xamlType).AddMemberName("SpecialFillEntries");
                    ((XamlUserType)xamlType).AddMemberName("StrokeEntries");
                    ((XamlUserType)xamlType).AddMemberName("SpecialStrokeEntries");
                    ((XamlUserType)xamlType).SetIsBindable();
                    break;
                case 148:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_148_PaletteEntryCollection;
                    ((XamlUserType)xamlType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection.Brushes");
                    ((XamlUserType)xamlType).AddMemberName("Brushes");
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
                case 149:
                    xamlType = new XamlUserType(this, typeName,  type, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).StaticInitializer = StaticInitializer_149_List;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_149_List;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    break;
            }
            return xamlType;
        }

    }
}
