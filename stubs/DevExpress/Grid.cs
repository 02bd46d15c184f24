// Stand-in for DevExpress WinForms controls: DevExpress.XtraGrid. GridControl hosts a
// DataGridView; GridView shows, sorts, filters (active filter, find text, auto-filter row) and
// selects the rows of the data source, keeps the focused row in step with its CurrencyManager and
// computes column summaries for its footer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
        public ControlNavigatorButtons Buttons { get; } = new ControlNavigatorButtons();
    }
    public class ControlNavigatorButtons { }

    public class ViewRepositoryCollection : CollectionBase
    {
        public BaseView this[int i] => (BaseView)List[i];
        public int Add(BaseView v) => List.Add(v);
        public void AddRange(BaseView[] vs) { foreach (var v in vs) if (!List.Contains(v)) Add(v); }
    }

    /// <summary>The grid control: a DataGridView filled and driven by its MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = -999997;
        public const int NewItemRowHandle = -2147483647;
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill };
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
        object dataSource; string dataMember = string.Empty; BaseView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(Footer);
            BindingContextChanged += (s, e) => mainView?.RefreshData();
            // The grid's mouse and key events are the control's own, as they are on DevExpress's grid.
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (!e.Handled) OnKeyDown(e); };
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
        }
        /// <summary>Raised for each key the grid gets, before the grid handles it.</summary>
        public event KeyEventHandler ProcessGridKey;
        public object DataSource { get => dataSource; set { dataSource = value; mainView?.RefreshData(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? string.Empty; mainView?.RefreshData(); } }
        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Cast<BaseView>().Contains(value)) ViewCollection.Add(value);
                if (value.GridControl != this) value.GridControl = this;
            }
        }
        public BaseView DefaultView => mainView;
        /// <summary>
        /// The setter ignores the value in this stub, so FocusedView stays the main view, unlike
        /// DevExpress, where setting it moves focus to the given view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        public void ForceInitialize() => mainView?.RefreshData();
        public void RefreshDataSource() => mainView?.RefreshData();
        /// <summary>
        /// BeginUpdate does nothing in this stub, unlike DevExpress, which holds back redrawing
        /// until EndUpdate; here only EndUpdate has an effect, and it reloads the rows.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => mainView?.RefreshData();
        public void BeginInit() { }
        public void EndInit() => mainView?.RefreshData();
        public void ExportToXlsx(string path) => (mainView as GridView)?.ExportToXlsx(path);
        /// <summary>
        /// The options are ignored in this stub, so settings such as SheetName have no effect,
        /// unlike DevExpress, which applies them to the exported workbook.
        /// </summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which opens a print preview window for the
        /// grid.
        /// </summary>
        public void ShowPrintPreview() { }

        /// <summary>Page keys move the focused row of the main view by a page of shown rows.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.PageDown || keyData == Keys.PageUp) && mainView is ColumnView v && v.RowCount > 0)
            {
                int page = Math.Max(1, Grid.DisplayedRowCount(false));
                v.MoveBy(keyData == Keys.PageDown ? page : -page);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
        public string GetDisplayText(object value, bool inGroup)
        {
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value);
            try { return string.Format(DisplayFormat, value); } catch (FormatException) { return Convert.ToString(value); }
        }
        public void SetSummary(SummaryItemType type, string displayFormat) { SummaryType = type; DisplayFormat = displayFormat; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat) { Tag = tag; }
        /// <summary>
        /// The mode argument is dropped in this stub, unlike DevExpress, which keeps it as the
        /// summary item's Mode.
        /// </summary>
        public GridColumnSummaryItem(SummaryItemType type, SummaryMode mode, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat) { Tag = tag; }
        internal GridColumn Column { get; set; }
    }
    public enum SummaryMode { AllRows, Selection, Mixed }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        readonly GridColumn column;
        public GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        public GridColumnSummaryItem this[int i] => (GridColumnSummaryItem)List[i];
        public int Add(GridColumnSummaryItem it) { it.Column = column; if (string.IsNullOrEmpty(it.FieldName)) it.FieldName = column.FieldName; return List.Add(it); }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var it = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(it); return it; }
        public GridColumnSummaryItem Add(SummaryItemType type) { var it = new GridColumnSummaryItem(type); Add(it); return it; }
        public void AddRange(GridSummaryItem[] its) { foreach (var it in its) Add((GridColumnSummaryItem)it); }
    }
    public class GridGroupSummaryItemCollection : CollectionBase
    {
        public GridGroupSummaryItem this[int i] => (GridGroupSummaryItem)List[i];
        public int Add(GridGroupSummaryItem it) => List.Add(it);
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn, string displayFormat) { var it = new GridGroupSummaryItem(type, fieldName, showIn, displayFormat); Add(it); return it; }
        public void AddRange(GridSummaryItem[] its) { foreach (var it in its) Add((GridGroupSummaryItem)it); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterPopupMode { Default, Classic, Excel, DateSmart, DateAlt }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
        
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        
        
    }

    public class OptionsColumnEditForm { public DefaultBoolean Visible { get; set; } }

    /// <summary>A column: which field it shows, where, and how.</summary>
    public class GridColumn : Component
    {
        string fieldName = string.Empty, caption = string.Empty; int visibleIndex = -1, width = 75; ColumnSortOrder sortOrder;
        internal DevExpress.XtraGrid.Views.Grid.GridView OwnerView;
        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection(this);
            AppearanceCell.Changed += (s, e) => OwnerView?.LayoutChanged();
            AppearanceHeader.Changed += (s, e) => OwnerView?.LayoutChanged();
        }
        public string Name { get; set; } = string.Empty;
        public string FieldName { get => fieldName; set { fieldName = value ?? string.Empty; OwnerView?.LayoutChanged(); } }
        public string Caption { get => caption; set { caption = value ?? string.Empty; OwnerView?.LayoutChanged(); } }
        public string CustomizationCaption { get; set; }
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public string ToolTip { get; set; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; OwnerView?.LayoutChanged(); } }
        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value == Visible) return; VisibleIndex = value ? (OwnerView?.Columns.Cast<GridColumn>().Count(c => c.Visible) ?? 0) : -1; }
        }
        public int Width { get => width; set { width = value; OwnerView?.LayoutChanged(); } }
        public int MinWidth { get; set; }
        public int AbsoluteIndex => OwnerView?.Columns.IndexOf(this) ?? -1;
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; if (SortIndex < 0 && value != ColumnSortOrder.None) SortIndex = 0; OwnerView?.LayoutChanged(); OwnerView?.RefreshData(); } }
        internal void SortOrderSilently(ColumnSortOrder order) => sortOrder = order;
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public Type UnboundDataType { get; set; } = typeof(void);
        
        public Type ColumnType => UnboundDataType != typeof(void) ? UnboundDataType : OwnerView?.FieldType(fieldName) ?? typeof(object);
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }
        public GridColumnSummaryItemCollection Summary { get; }
        public GridColumnSummaryItem SummaryItem
        {
            get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; }
        }
        public string ColumnEditName => ColumnEdit?.Name ?? string.Empty;
        public string SummaryText => Summary.Count == 0 || Summary[0].SummaryType == SummaryItemType.None ? string.Empty : Summary[0].GetDisplayText(Summary[0].SummaryValue, false);
        public GridView View => OwnerView;
        /// <summary>The text typed for this column in the auto-filter row.</summary>
        public string FilterText { get; set; } = string.Empty;
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which resizes the column to fit its header
        /// and cell contents.
        /// </summary>
        public void BestFit() { }
        public void ClearFilter() { FilterText = string.Empty; OwnerView?.RefreshData(); }
        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly GridView view;
        public GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn this[int i] => (GridColumn)List[i];
        /// <summary>The column with this field name (or, failing that, this name), or null.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public int Add(GridColumn c) { c.OwnerView = view; view.autoColumns = false; var r = List.Add(c); view.LayoutChanged(); return r; }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void AddRange(GridColumn[] cs) { foreach (var c in cs) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public int IndexOf(GridColumn c) => List.IndexOf(c);
        public bool Contains(GridColumn c) => List.Contains(c);
        public void Remove(GridColumn c) { List.Remove(c); view.LayoutChanged(); }
        protected override void OnClearComplete() => view.LayoutChanged();
        public new IEnumerator<GridColumn> GetEnumerator() => InnerList.Cast<GridColumn>().GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}
