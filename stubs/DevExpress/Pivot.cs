// Stand-in for DevExpress WinForms controls: DevExpress.XtraPivotGrid. PivotGridControl groups the
// rows of its data source by the row-area and column-area fields and shows the data-area fields
// aggregated per group in a DataGridView, with grand totals; DevExpress.XtraGrid.Localization.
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

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotDataProcessingEngine { Default, Legacy, LegacyOptimized, Optimized }
    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }

    public class DataBindingBase { }
    public class DataSourceColumnBinding : DataBindingBase
    {
        public DataSourceColumnBinding() { }
        public DataSourceColumnBinding(string columnName) { ColumnName = columnName; }
        public string ColumnName { get; set; }
    }

    public class PivotGridFieldOptions
    {
        public bool AllowEdit { get; set; } = true;
        
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        
    }

    public class PivotGridField : Component
    {
        string fieldName = string.Empty;
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string Name { get; set; }
        public string Caption { get; set; } = string.Empty;
        public string FieldName { get => fieldName; set => fieldName = value ?? string.Empty; }
        public DataBindingBase DataBinding { get; set; }
        /// <summary>The source column: the binding's column name, else FieldName.</summary>
        public string ColumnName => (DataBinding as DataSourceColumnBinding)?.ColumnName ?? fieldName;
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public PivotSortOrder SortOrder { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? ColumnName : Caption;
    }
    public class PivotGridFieldAppearances { public AppearanceObject Header { get; } = new AppearanceObject(); public AppearanceObject Value { get; } = new AppearanceObject(); public AppearanceObject Cell { get; } = new AppearanceObject(); }

    public class PivotGridFieldCollection : CollectionBase, IEnumerable<PivotGridField>
    {
        internal event EventHandler Changed;
        public PivotGridField this[int i] => (PivotGridField)List[i];
        public PivotGridField this[string name] => this.FirstOrDefault(f => f.Name == name || f.ColumnName == name);
        public int Add(PivotGridField f) { var r = List.Add(f); Changed?.Invoke(this, EventArgs.Empty); return r; }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void AddRange(PivotGridField[] fs) { foreach (var f in fs) Add(f); }
        public new IEnumerator<PivotGridField> GetEnumerator() => InnerList.Cast<PivotGridField>().GetEnumerator();
    }

    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        internal PivotFieldDisplayTextEventArgs(PivotGridField field, object value, string text, PivotGridValueType type, bool isColumn) { Field = field; Value = value; DisplayText = text; ValueType = type; IsColumn = isColumn; }
        public PivotGridField Field { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public PivotGridValueType ValueType { get; }
        public bool IsColumn { get; }
    }
    public delegate void PivotFieldDisplayTextEventHandler(object sender, PivotFieldDisplayTextEventArgs e);

    public class PivotGridOptionsData { public DefaultBoolean AutoExpandGroups { get; set; } public PivotDataProcessingEngine DataProcessingEngine { get; set; }  }
    public class PivotGridOptionsDataField { public int RowHeaderWidth { get; set; } public PivotDataArea Area { get; set; } public int AreaIndex { get; set; } = -1; public string Caption { get; set; } }
    public enum PivotDataArea { None, ColumnArea, RowArea }
    public class PivotGridOptionsView { public int RowTreeOffset { get; set; } public int RowTreeWidth { get; set; }  public bool ShowRowGrandTotals { get; set; } = true;   public bool ShowColumnHeaders { get; set; } = true;     }
    public class PivotGridOptionsCustomization { public bool AllowFilterInCustomizationForm { get; set; } public bool AllowDrag { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowEdit { get; set; } = true; }
    public class PivotGridOptionsMenu { public bool EnableFormatRulesMenu { get; set; }   }
    public class PivotGridOptionsPrint { public DefaultBoolean PrintColumnHeaders { get; set; } public DefaultBoolean PrintDataHeaders { get; set; }   }
    public class PivotGridOptionsBehavior { }

    /// <summary>The pivot table over the data source.</summary>
    public class PivotGridControl : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
        object dataSource; string dataMember = string.Empty; IBindingList bound; bool initializing;
        public PivotGridControl()
        {
            Controls.Add(grid);
            Fields.Changed += (s, e) => RefreshData();
        }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public object DataSource { get => dataSource; set { dataSource = value; RefreshData(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? string.Empty; RefreshData(); } }
        public PivotGridOptionsData OptionsData { get; } = new PivotGridOptionsData();
        public PivotGridOptionsDataField OptionsDataField { get; } = new PivotGridOptionsDataField();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridOptionsMenu OptionsMenu { get; } = new PivotGridOptionsMenu();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event PivotFieldDisplayTextEventHandler FieldValueDisplayText;
        /// <summary>Column headers then rows of the shown table, as the cells show them.</summary>
        public List<string> Headers { get; private set; } = new List<string>();
        public List<object[]> Cells { get; private set; } = new List<object[]>();
        public int RowCount => Cells.Count;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RefreshData(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; RefreshData(); }
        public void BestFit() => grid.AutoResizeColumns();
        /// <summary>
        /// ExpandAll and CollapseAll do nothing in this stub, since its table has no collapsible
        /// field values, unlike DevExpress, which expands or collapses all of them.
        /// </summary>
        public void ExpandAll() { }
        public void CollapseAll() { }
        public void ExportToXlsx(string path) => DevExpress.XtraGrid.XlsxWriter.Write(path, Headers, Cells);
        /// <summary>
        /// The export options are ignored in this stub and the plain table is written, while
        /// DevExpress applies them to the exported file.
        /// </summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);

        string ValueText(PivotGridField f, object v, bool isColumn)
        {
            var e = new PivotFieldDisplayTextEventArgs(f, v, f.ValueFormat.GetDisplayText(v), PivotGridValueType.Value, isColumn);
            FieldValueDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
        string TotalText(PivotGridField f, bool isColumn, string text)
        {
            var e = new PivotFieldDisplayTextEventArgs(f, null, text, PivotGridValueType.GrandTotal, isColumn);
            FieldValueDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        static object Aggregate(PivotSummaryType t, List<object> vals)
        {
            var nums = vals.Where(v => v != null && !(v is DBNull)).ToList();
            decimal Num(object v) { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }
            switch (t)
            {
                case PivotSummaryType.Count: return nums.Count;
                case PivotSummaryType.Min: return nums.Count == 0 ? null : nums.Min();
                case PivotSummaryType.Max: return nums.Count == 0 ? null : nums.Max();
                case PivotSummaryType.Average: return nums.Count == 0 ? (object)null : nums.Average(Num);
                // Any other summary type, StdDev, StdDevp, Var, Varp and Custom included, gives
                // the sum in this stub, unlike DevExpress, which computes the named statistic for
                // each of these.
                default: return nums.Sum(Num);
            }
        }

        /// <summary>Rebuilds the table: one row per distinct row-field values, one column per distinct column-field values and data field.</summary>
        public void RefreshData()
        {
            if (initializing) return;
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
            if (!ReferenceEquals(list, bound)) { if (bound != null) bound.ListChanged -= OnListChanged; bound = list as IBindingList; if (bound != null) bound.ListChanged += OnListChanged; }
            var props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            var items = list == null ? new List<object>() : list.Cast<object>().Where(o => !(o is DataRowView v) || v.Row.RowState != DataRowState.Deleted).ToList();
            object Val(object item, PivotGridField f) => props?[f.ColumnName]?.GetValue(item);
            List<PivotGridField> Area(PivotArea a) => Fields.Where(f => f.Visible && f.Area == a && props?[f.ColumnName] != null).OrderBy(f => f.AreaIndex).ToList();
            var rowF = Area(PivotArea.RowArea); var colF = Area(PivotArea.ColumnArea); var dataF = Area(PivotArea.DataArea);
            string Key(object item, List<PivotGridField> fs) => string.Join("\u0001", fs.Select(f => Convert.ToString(Val(item, f))));
            var rowKeys = items.GroupBy(i => Key(i, rowF)).Select(g => g.First()).OrderBy(i => i, new ValuesComparer(rowF, Val)).ToList();
            var colKeys = items.GroupBy(i => Key(i, colF)).Select(g => g.First()).OrderBy(i => i, new ValuesComparer(colF, Val)).ToList();
            if (colF.Count == 0) colKeys = items.Count == 0 ? new List<object>() : new List<object> { items[0] };

            Headers = rowF.Select(f => f.GetCaption()).ToList();
            foreach (var ck in colKeys)
                foreach (var df in dataF)
                    Headers.Add(string.Join(" | ", colF.Select(f => ValueText(f, Val(ck, f), true)).Concat(new[] { df.GetCaption() }).Where(s => s.Length > 0)));
            // Only grand-total columns are added in this stub; with two or more column fields,
            // DevExpress also shows total columns for each outer column value.
            if (colF.Count > 0) foreach (var df in dataF) Headers.Add(TotalText(df, true, "Grand Total") + " | " + df.GetCaption());

            Cells = new List<object[]>();
            var groups = items.GroupBy(i => Key(i, rowF) + "\u0002" + Key(i, colF)).ToDictionary(g => g.Key, g => g.ToList());
            void AddRow(List<object> members, object rowKey)
            {
                var cells = new List<object>();
                cells.AddRange(rowF.Select(f => rowKey == null ? (object)"" : ValueText(f, Val(rowKey, f), false)));
                foreach (var ck in colKeys)
                    foreach (var df in dataF)
                    {
                        var ms = members.Where(m => colF.Count == 0 || Key(m, colF) == Key(ck, colF)).ToList();
                        cells.Add(ms.Count == 0 ? null : df.CellFormat.FormatType == FormatType.Numeric ? (object)df.CellFormat.GetDisplayText(Aggregate(df.SummaryType, ms.Select(m => Val(m, df)).ToList())) : Aggregate(df.SummaryType, ms.Select(m => Val(m, df)).ToList()));
                    }
                if (colF.Count > 0) foreach (var df in dataF) cells.Add(Aggregate(df.SummaryType, members.Select(m => Val(m, df)).ToList()));
                Cells.Add(cells.ToArray());
            }
            // Each distinct full set of row-field values gets one row, plus one grand total row.
            // With two or more row fields this stub shows no subtotal rows for the outer values,
            // unlike DevExpress, which shows them by default.
            foreach (var rk in rowKeys) AddRow(items.Where(i => Key(i, rowF) == Key(rk, rowF)).ToList(), rk);
            if (items.Count > 0 && rowF.Count > 0 && OptionsView.ShowRowGrandTotals)
            {
                AddRow(items, null);
                Cells[Cells.Count - 1][0] = TotalText(rowF[0], false, "Grand Total");
            }

            grid.Columns.Clear();
            foreach (var h in Headers) grid.Columns.Add(Guid.NewGuid().ToString("N"), h);
            foreach (var r in Cells) grid.Rows.Add(r.Select(c => c is decimal d ? d.ToString("n0") : c).ToArray());
        }

        void OnListChanged(object sender, ListChangedEventArgs e) => RefreshData();

        sealed class ValuesComparer : IComparer<object>
        {
            readonly List<PivotGridField> fields; readonly Func<object, PivotGridField, object> val;
            public ValuesComparer(List<PivotGridField> fields, Func<object, PivotGridField, object> val) { this.fields = fields; this.val = val; }
            public int Compare(object a, object b)
            {
                foreach (var f in fields)
                {
                    object x = val(a, f), y = val(b, f);
                    int r = x == null || x is DBNull ? (y == null || y is DBNull ? 0 : -1) : y == null || y is DBNull ? 1 : Comparer.Default.Compare(x, y);
                    if (r != 0) return f.SortOrder == PivotSortOrder.Descending ? -r : r;
                }
                return 0;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FindControlFindButton, FindControlClearButton, FilterPanelCustomizeButton, GridGroupPanelText, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnFilterEditor, MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide, MenuColumnFindFilterShow, MenuColumnFindFilterHide, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuFooterSum, MenuFooterCount, MenuFooterMin, MenuFooterMax, MenuFooterAverage, MenuFooterNone, FindNullPrompt, PopupFilterAll, PopupFilterBlanks, PopupFilterNonBlanks, FilterBuilderOkButton, FilterBuilderCancelButton, FilterBuilderApplyButton, FilterBuilderCaption, MenuColumnGroup, MenuColumnUnGroup, MenuColumnColumnCustomization, MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuColumnRemoveColumn, CustomizationCaption }

    /// <summary>The texts of the grid; the active localizer's texts are used for the grid's own captions.</summary>
    public class GridLocalizer
    {
        static GridLocalizer active = new GridLocalizer();
        public static GridLocalizer Active { get => active; set => active = value ?? new GridLocalizer(); }
        public virtual string Language => "English";
        /// <summary>
        /// This stub returns the enum member's name, for example "FindControlFindButton", unlike
        /// the default DevExpress localizer, which returns the English caption.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
    }
}
