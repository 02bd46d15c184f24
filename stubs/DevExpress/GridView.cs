// Stand-in for DevExpress WinForms controls: DevExpress.XtraGrid.Views (BaseView, ColumnView,
// GridView) with their options, events and hit information.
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
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    /// <summary>Row access in the order the view shows them.</summary>
    public class DataController
    {
        readonly DevExpress.XtraGrid.Views.Grid.GridView view;
        internal DataController(DevExpress.XtraGrid.Views.Grid.GridView view) { this.view = view; }
        public IList GetAllFilteredAndSortedRows() => Enumerable.Range(0, view.RowCount).Select(h => view.GetRow(h)).ToList();
        public int ListSourceRowCount => view.ListSourceCount;
        public int VisibleListSourceRowCount => view.RowCount;
        public object GetRow(int rowHandle) => view.GetRow(rowHandle);
        public int GetListSourceRowIndex(int rowHandle) => view.GetDataSourceRowIndex(rowHandle);
        public object DataSource => view.GridControl?.DataSource;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        /// <summary>
        /// GroupRowHandle is fixed at 0 and IsForGroupRow at false in this stub, unlike DevExpress,
        /// which sets them when the text is requested for a group row.
        /// </summary>
        public int GroupRowHandle => 0;
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);



    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public object RowObject1 { get; internal set; }
        public object RowObject2 { get; internal set; }
        public ColumnSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);





    /// <summary>Base of the views: the link to the GridControl.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public abstract GridControl GridControl { get; set; }
        public bool IsLoading { get; protected set; }
        /// <summary>
        /// Always true in this stub, unlike DevExpress, where it holds only for the view that has
        /// focus in its grid.
        /// </summary>
        public bool IsFocusedView => true;
        public void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; LayoutChanged(); RefreshData(); }
        public virtual void LayoutChanged() { }
        public virtual void RefreshData() { }
        public void Focus() => GridControl?.Focus();
        public DevExpress.LookAndFeel.UserLookAndFeel ElementsLookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// BeginUpdate does nothing in this stub, unlike DevExpress, which locks repainting until
        /// EndUpdate; here EndUpdate just reloads the rows.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshData();
        /// <summary>
        /// BeginDataUpdate does nothing in this stub, unlike DevExpress, which suspends sorting,
        /// filtering and grouping until EndDataUpdate; here EndDataUpdate just reloads the rows.
        /// </summary>
        public void BeginDataUpdate() { }
        public void EndDataUpdate() => RefreshData();
        /// <summary>
        /// BeginSort does nothing in this stub, unlike DevExpress, which defers re-sorting until
        /// EndSort; here EndSort just reloads the rows.
        /// </summary>
        public void BeginSort() { }
        public void EndSort() => RefreshData();
        public void Invalidate() => GridControl?.Grid.Invalidate();
    }

    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        
        public EditorShowMode EditorShowMode { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        
        
    }
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        
        
    }
    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        
        
    }
    public class ColumnViewOptionsFind
    {
        public bool ShowCloseButton { get; set; } = true;
        
        public string FindNullPrompt { get; set; }
        
        public FindMode FindMode { get; set; }
        
    }
    public enum FindMode { Default, Always, FindClick }
    public class ColumnViewOptionsMenu
    {
        
        public bool EnableGroupRowMenu { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
        
        public bool ShowFooterItem { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public class ColumnViewOptionsLayout
    {
        public DevExpress.Utils.OptionsColumnLayout Columns { get; } = new DevExpress.Utils.OptionsColumnLayout();
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        
    }
    public class ColumnViewOptionsPrint
    {
        
        
        
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
        
        
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        
        public bool AllowRowSizing { get; set; }
        
    }
    public class ColumnViewOptionsImageLoad { }
    public class ColumnViewOptionsClipboard { }
    public class ColumnViewOptionsDetail { }
}

namespace DevExpress.Utils
{
    public class OptionsColumnLayout
    {
        
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnPanel, Footer, RowIndicator, EmptyRow, FilterPanel, RowFooter }
    /// <summary>What lies under a point of the grid.</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool IsValid => HitTest != GridHitTest.None;
    }
    /// <summary>The cells of a grid view as shown: their bounds and, for button editors, their buttons.</summary>
    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
    {
        readonly DevExpress.XtraGrid.Views.Grid.GridView view;
        internal GridViewInfo(DevExpress.XtraGrid.Views.Grid.GridView view) { this.view = view; }
        public GridCellInfo GetGridCellInfo(GridHitInfo hit)
        {
            if (hit == null || !hit.InRowCell || hit.Column == null || hit.RowHandle < 0 || view.Dgv == null) return null;
            var g = view.Dgv;
            int col = -1;
            for (int k = 0; k < g.Columns.Count; k++) if (g.Columns[k].Tag == hit.Column) col = k;
            if (col < 0) return null;
            int row = hit.RowHandle + (view.OptionsView.ShowAutoFilterRow ? 1 : 0);
            var r = g.GetCellDisplayRectangle(col, row, false);
            r.Offset(g.Left, g.Top);
            return new GridCellInfo { Column = hit.Column, RowHandle = hit.RowHandle, Bounds = r, CellValueRect = r, CellValue = view.GetRowCellValue(hit.RowHandle, hit.Column),
                ViewInfo = hit.Column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit be ? new DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo(be, r) : new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(hit.Column.ColumnEdit, r) };
        }
        public GridCellInfo GetGridCellInfo(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) => GetGridCellInfo(new GridHitInfo { HitTest = GridHitTest.RowCell, RowHandle = rowHandle, Column = column });
    }
    public class GridCellInfo
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public Rectangle CellValueRect { get; internal set; }
        public object CellValue { get; internal set; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        internal BaseEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item, Rectangle bounds) { Item = item; Bounds = bounds; }
        public DevExpress.XtraEditors.Repository.RepositoryItem Item { get; }
        public Rectangle Bounds { get; }
    }
    public class EditorButtonObjectInfoArgs
    {
        internal EditorButtonObjectInfoArgs(DevExpress.XtraEditors.Controls.EditorButton button, Rectangle bounds) { Button = button; Bounds = bounds; }
        public DevExpress.XtraEditors.Controls.EditorButton Button { get; }
        public Rectangle Bounds { get; }
    }
    /// <summary>The buttons of a button editor share its cell, in order from the right edge.</summary>
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        internal ButtonEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit item, Rectangle bounds) : base(item, bounds) { }
        /// <summary>The button under a point, given in the cell's own coordinates or in the grid's.</summary>
        public EditorButtonObjectInfoArgs ButtonInfoByPoint(Point p)
        {
            var buttons = ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)Item).Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Where(b => b.Visible).ToList();
            if (buttons.Count == 0) return null;
            if (Bounds.Contains(p)) p = new Point(p.X - Bounds.X, p.Y - Bounds.Y);
            if (p.X < 0 || p.Y < 0 || p.X >= Bounds.Width || p.Y >= Bounds.Height) return null;
            bool hideText = ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)Item).TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Each button gets a fixed 20 pixels here, or an equal share of the cell when the text
            // box is hidden. For example, a 100-pixel cell with hidden text and 4 visible buttons
            // gives 25 pixels each. DevExpress instead sizes each button by its Width setting and
            // the skin.
            int w = hideText ? Math.Max(1, Bounds.Width / buttons.Count) : 20;
            int i = (Bounds.Width - 1 - p.X) / w;
            return i < buttons.Count ? new EditorButtonObjectInfoArgs(buttons[i], new Rectangle(Bounds.Right - (i + 1) * w, Bounds.Y, w, Bounds.Height)) : null;
        }
    }
}
