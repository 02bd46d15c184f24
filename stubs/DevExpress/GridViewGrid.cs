// Stand-in for DevExpress WinForms controls: DevExpress.XtraGrid.Views.Grid.GridView (grid options,
// appearances, footer summaries, row styles) and its event types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum EditFormBindingMode { Default, Direct, Cached }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView : ColumnViewOptionsView
    {
        internal Action Changed;
        bool autoFilterRow, footer, groupPanel = true, indicator = true, columnHeaders = true;
        public bool ShowAutoFilterRow { get => autoFilterRow; set { autoFilterRow = value; Changed?.Invoke(); } }
        public bool ShowFooter { get => footer; set { footer = value; Changed?.Invoke(); } }
        public bool ShowGroupPanel { get => groupPanel; set => groupPanel = value; }
        public bool ShowIndicator { get => indicator; set => indicator = value; }
        public bool ShowColumnHeaders { get => columnHeaders; set { columnHeaders = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        
        
        public bool ShowDetailButtons { get; set; } = true;
        
        
        
        
        
        public bool EnableAppearanceFocusedRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        
        
        public WaitAnimationOptions WaitAnimationOptions { get; set; }
        public int RowHeight { get; set; }
    }
    public enum WaitAnimationOptions { Default, Panel, Indicator }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        
    }
    public class GridOptionsMenu : ColumnViewOptionsMenu { }
    public class GridOptionsDetail : ColumnViewOptionsDetail { }
    public class GridOptionsPrint : ColumnViewOptionsPrint { }
    public class GridOptionsNavigation { public bool AutoFocusNewRow { get; set; }    }
    public class GridOptionsHint { }
    public class GridOptionsEditForm { public EditFormBindingMode BindingMode { get; set; } public DefaultBoolean ShowOnDoubleClick { get; set; } public DefaultBoolean ShowOnEnterKey { get; set; }  public int PopupEditFormWidth { get; set; }  }

    /// <summary>The appearances of a grid view's elements; enumerable as DevExpress's collection is.</summary>
    public class GridViewAppearances : IEnumerable
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();
        internal event EventHandler Changed;
        AppearanceObject Get(string name)
        {
            if (!items.TryGetValue(name, out var a)) { a = new AppearanceObject(); a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); items[name] = a; }
            return a;
        }
        public AppearanceObject HeaderPanel => Get("HeaderPanel");
        public AppearanceObject Row => Get("Row");
        public AppearanceObject FocusedRow => Get("FocusedRow");
        public AppearanceObject FocusedCell => Get("FocusedCell");
        public AppearanceObject SelectedRow => Get("SelectedRow");
        public AppearanceObject HideSelectionRow => Get("HideSelectionRow");
        public AppearanceObject EvenRow => Get("EvenRow");
        public AppearanceObject OddRow => Get("OddRow");
        public AppearanceObject FooterPanel => Get("FooterPanel");
        public AppearanceObject GroupFooter => Get("GroupFooter");
        public AppearanceObject GroupRow => Get("GroupRow");
        public AppearanceObject GroupPanel => Get("GroupPanel");
        public AppearanceObject Empty => Get("Empty");
        public AppearanceObject Preview => Get("Preview");
        public AppearanceObject ViewCaption => Get("ViewCaption");
        public AppearanceObject FilterPanel => Get("FilterPanel");
        public AppearanceObject TopNewRow => Get("TopNewRow");
        public AppearanceObject Lines => Get("Lines");
        public AppearanceObject HorzLine => Get("HorzLine");
        public AppearanceObject VertLine => Get("VertLine");
        public AppearanceObject RowSeparator => Get("RowSeparator");
        public AppearanceObject DetailTip => Get("DetailTip");
        public AppearanceObject FixedLine => Get("FixedLine");
        public AppearanceObject ColumnFilterButton => Get("ColumnFilterButton");
        public AppearanceObject ColumnFilterButtonActive => Get("ColumnFilterButtonActive");
        public AppearanceObject CustomizationFormHint => Get("CustomizationFormHint");
        public AppearanceObject FilterCloseButton => Get("FilterCloseButton");
        public AppearanceObject GroupButton => Get("GroupButton");
        public AppearanceObject FocusedGroupRow => Get("FocusedGroupRow");
        public IEnumerator GetEnumerator()
        {
            foreach (var n in new[] { "HeaderPanel", "Row", "FocusedRow", "FocusedCell", "SelectedRow", "EvenRow", "OddRow", "FooterPanel", "GroupFooter", "GroupRow", "GroupPanel" }) Get(n);
            return items.Values.ToList().GetEnumerator();
        }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class FooterCellInfoArgs
    {
        public object Value { get; set; }
        public string DisplayText { get; set; }
        public GridColumn Column { get; internal set; }
        public DevExpress.XtraGrid.GridSummaryItem SummaryItem { get; internal set; }
    }
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        public FooterCellCustomDrawEventArgs(GridColumn column, FooterCellInfoArgs info) { Column = column; Info = info; }
        public GridColumn Column { get; }
        public FooterCellInfoArgs Info { get; }
        public int RowHandle => DevExpress.XtraGrid.GridControl.InvalidRowHandle;
        public bool Handled { get; set; }
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; internal set; }
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which paints the footer cell in its
        /// default look.
        /// </summary>
        public void DefaultDraw() { }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);






    /// <summary>The tabular view: column view plus grid options, appearances and footer.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = () => { LayoutChanged(); RefreshData(); };
            Appearance.Changed += (s, e) => LayoutChanged();
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;
        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() => new GridOptionsBehavior();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public DevExpress.XtraGrid.GridGroupSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridGroupSummaryItemCollection();
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int IndicatorWidth { get; set; } = -1;
        
        
        
        public string GroupPanelText { get; set; }
        public string ViewCaption { get; set; }
        
        public Rectangle CustomizationFormBounds { get; set; }
        /// <summary>Where the cells of the grid lie, for hit tests.</summary>
        public DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo GetViewInfo() => new ViewInfo.GridViewInfo(this);
        public bool IsAutoFilterRow(int rowHandle) => rowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;

        public event RowStyleEventHandler RowStyle;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        protected override bool AutoFilterRowShown => OptionsView.ShowAutoFilterRow;
        protected override bool FooterShown => OptionsView.ShowFooter;
        protected override bool ShowColumnHeaders => OptionsView.ShowColumnHeaders;
        /// <summary>A row added to the data source becomes the focused row (and the current one of its CurrencyManager).</summary>
        protected override bool AutoFocusNewRow => OptionsNavigation.AutoFocusNewRow;
        /// <summary>An empty row under the rows: what is typed there adds a row to the data source.</summary>
        protected override bool NewItemRowShown => OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;


        protected override void ApplyAppearance(DataGridView g)
        {
            if (Appearance.Row.Font != null) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (!Appearance.Row.ForeColor.IsEmpty) g.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (Appearance.HeaderPanel.Font != null) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0) g.ColumnHeadersHeight = ColumnPanelRowHeight;
            // With IndicatorWidth at its default of -1, the row headers stay hidden here even when
            // ShowIndicator is true, unlike DevExpress, which shows the indicator at a default
            // width.
            g.RowHeadersVisible = OptionsView.ShowIndicator && IndicatorWidth > 0;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (RowStyle == null) return;
            int h = e.RowIndex - (AutoFilterRowShown ? 1 : 0);
            if (h < 0 || e.ColumnIndex < 0 || GridControl == null) return;
            var a = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs(h, a));
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Font != null) e.CellStyle.Font = a.Font;
        }

        /// <summary>Writes the column summaries under the rows, through CustomDrawFooterCell.</summary>
        protected override void UpdateFooter()
        {
            if (GridControl == null) return;
            var footer = GridControl.Footer;
            footer.Visible = OptionsView.ShowFooter;
            if (!OptionsView.ShowFooter) return;
            ComputeSummaries();
            var parts = new List<string>();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                foreach (DevExpress.XtraGrid.GridColumnSummaryItem s in c.Summary)
                {
                    if (s.SummaryType == DevExpress.Data.SummaryItemType.None) continue;
                    var info = new FooterCellInfoArgs { Value = s.SummaryValue, DisplayText = s.GetDisplayText(s.SummaryValue, false), Column = c, SummaryItem = s };
                    // Graphics, Cache and Bounds are never set here, so handlers get null and an
                    // empty rectangle, unlike DevExpress, which gives them the surface to paint
                    // on. Only a changed Info.DisplayText reaches the footer label.
                    CustomDrawFooterCell?.Invoke(this, new FooterCellCustomDrawEventArgs(c, info));
                    parts.Add(c.GetCaption() + ": " + info.DisplayText);
                }
            footer.Text = string.Join("    ", parts);
        }

        /// <summary>Writes the shown rows and columns as an Excel workbook.</summary>
        public void ExportToXlsx(string path) => XlsxWriter.Write(path, Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(), this);
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);
        /// <summary>
        /// This writes an XLSX workbook in this stub, unlike DevExpress, which writes the older XLS
        /// format.
        /// </summary>
        public void ExportToXls(string path) => ExportToXlsx(path);
        /// <summary>
        /// ShowPrintPreview and Print do nothing in this stub, unlike DevExpress, which opens a
        /// preview window and prints the view.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
    }

}

namespace DevExpress.XtraPrinting
{
    public class XlsxExportOptions { public string SheetName { get; set; } public TextExportMode TextExportMode { get; set; }  }
    public class XlsxExportOptionsEx : XlsxExportOptions { public DevExpress.Export.ExportType ExportType { get; set; } public DevExpress.Utils.DefaultBoolean AllowGrouping { get; set; } public DevExpress.Utils.DefaultBoolean ShowTotalSummaries { get; set; } }
    public enum TextExportMode { Value, Text }
}
namespace DevExpress.Export { public enum ExportType { Default, DataAware, WYSIWYG } }
