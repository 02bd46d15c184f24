// Stand-in for DevExpress WinForms controls: DevExpress.XtraGrid.Views.Base.ColumnView, the row
// engine of the grid view: rows of the data source, filtered, sorted, focused, selected, edited.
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
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        GridControl grid;
        IList list;
        IBindingList boundList;
        CurrencyManager cm;
        List<int> rows = new List<int>();
        Dictionary<int, int> handleOf = new Dictionary<int, int>();
        readonly HashSet<int> selected = new HashSet<int>();
        int focusedIndex = -1;
        bool filling, syncing;
        /// <summary>The columns were made from the source's fields (none added by code since).</summary>
        internal bool autoColumns;
        string activeFilter = string.Empty, findText = string.Empty;

        protected ColumnView()
        {
            Columns = new GridColumnCollection((DevExpress.XtraGrid.Views.Grid.GridView)this);
            OptionsBehavior = CreateOptionsBehavior();
            OptionsBehavior.Changed = LayoutChanged;
            OptionsSelection.Changed = () => { if (Dgv != null) Dgv.MultiSelect = OptionsSelection.MultiSelect; };
        }

        internal DataGridView Dgv => grid?.Grid;
        protected virtual bool AutoFilterRowShown => false;
        protected virtual bool FooterShown => false;
        protected virtual bool ShowColumnHeaders => true;
        protected virtual bool AutoFocusNewRow => false;
        protected virtual bool NewItemRowShown => false;
        int Off => AutoFilterRowShown ? 1 : 0;

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; }
        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() => new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsClipboard OptionsClipboard { get; } = new ColumnViewOptionsClipboard();
        public ColumnViewOptionsImageLoad OptionsImageLoad { get; } = new ColumnViewOptionsImageLoad();
        public DataController DataController => new DataController((DevExpress.XtraGrid.Views.Grid.GridView)this);
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>
        /// This stub evaluates the filter string with DataTable.Select and its expression syntax,
        /// unlike DevExpress, which parses it as criteria language. Functions of that language,
        /// such as Contains or StartsWith, are not understood here.
        /// </summary>
        public string ActiveFilterString { get => activeFilter; set { activeFilter = value ?? string.Empty; RefreshData(); } }
        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria { get => DevExpress.Data.Filtering.CriteriaOperator.Parse(activeFilter); set => ActiveFilterString = value?.ToString(); }
        public string FindFilterText { get => findText; set { findText = value ?? string.Empty; RefreshData(); } }
        public void ApplyFindFilter(string text) => FindFilterText = text;
        public void ClearFindFilter() => FindFilterText = string.Empty;
        /// <summary>
        /// Both panel calls do nothing in this stub, unlike DevExpress, which shows or hides the
        /// find panel above the grid. The find text still filters rows through FindFilterText.
        /// </summary>
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public ActiveFilterInfo ActiveFilter => new ActiveFilterInfo(this);
        public object DataSource => grid?.DataSource;
        public int RowCount => rows.Count;
        public int DataRowCount => rows.Count;
        internal int ListSourceCount => list?.Count ?? 0;
        public GridColumnSortInfoCollection SortInfo => new GridColumnSortInfoCollection(this);
        /// <summary>
        /// This stub returns every column, hidden ones included, unlike DevExpress, which lists
        /// only the columns shown in the view.
        /// </summary>
        public GridColumnCollection VisibleColumns => Columns;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event EventHandler RowCountChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler EndSorting;

        public override GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value) return;
                grid = value;
                if (grid == null) return;
                var g = grid.Grid;
                g.AutoGenerateColumns = false; g.AllowUserToAddRows = false; g.AllowUserToDeleteRows = false;
                g.RowHeadersVisible = false; g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.MultiSelect = OptionsSelection.MultiSelect; g.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                g.CurrentCellChanged += (s, e) => { if (!syncing && !filling) OnGridCurrentCellChanged(); };
                g.SelectionChanged += (s, e) => { if (!syncing && !filling) OnGridSelectionChanged(); };
                g.CellValueChanged += (s, e) => { if (!syncing && !filling && e.RowIndex >= 0) OnGridCellEdited(e.RowIndex, e.ColumnIndex); };
                g.CurrentCellDirtyStateChanged += (s, e) => { if (g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
                g.CellBeginEdit += (s, e) =>
                {
                    if (e.RowIndex < Off) return;
                    var c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c); e.Cancel = c.Cancel;
                    // The editor holds the cell's value, not its display text.
                    if (!e.Cancel && e.RowIndex - Off < rows.Count && !(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(shownColumns[e.ColumnIndex].ColumnEdit is RepositoryItemLookUpEdit))
                    { filling = true; try { g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToString(GetListValue(shownColumns[e.ColumnIndex], rows[e.RowIndex - Off])); } finally { filling = false; } }
                };
                g.ColumnHeaderMouseClick += (s, e) => OnHeaderClick(e.ColumnIndex, e.Button);
                g.DataError += (s, e) => e.ThrowException = false;
                g.Click += (s, e) => Click?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
                g.MouseDoubleClick += (s, e) => DoubleClick?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
                g.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
                g.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
                g.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
                g.MouseDown += (s, e) => MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
                g.MouseUp += (s, e) => MouseUp?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
                g.CellFormatting += (s, e) => OnCellFormatting(e);
                if (grid.MainView != this) grid.MainView = this;
                LayoutChanged();
                RefreshData();
            }
        }

        protected virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { }

        #region data

        /// <summary>Re-reads the data source and rebuilds the shown rows: filter, sort, focus.</summary>
        public override void RefreshData()
        {
            if (IsLoading || grid == null) return;
            var newList = grid.DataSource == null ? null : ListBindingHelper.GetList(grid.DataSource, grid.DataMember) as IList;
            if (!ReferenceEquals(newList, list))
            {
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                list = newList;
                boundList = list as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                selected.Clear();
                focusedIndex = -1;
                if (Columns.Count == 0 && list != null && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            }
            var newCm = grid.DataSource is ICurrencyManagerProvider p ? p.CurrencyManager
                : grid.DataSource != null && grid.BindingContext != null ? (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember] : null;
            if (!ReferenceEquals(newCm, cm))
            {
                if (cm != null) cm.PositionChanged -= OnPositionChanged;
                cm = newCm;
                if (cm != null) cm.PositionChanged += OnPositionChanged;
            }
            int oldCount = rows.Count;
            rows = BuildRows();
            handleOf = new Dictionary<int, int>();
            for (int h = 0; h < rows.Count; h++) handleOf[rows[h]] = h;
            var keep = cm != null && cm.Position >= 0 ? cm.Position : focusedIndex;
            focusedIndex = handleOf.ContainsKey(keep) ? keep : rows.Count > 0 ? rows[0] : -1;
            Fill();
            if (cm != null && focusedIndex >= 0 && cm.Position != focusedIndex && focusedIndex < cm.Count) { syncing = true; try { cm.Position = focusedIndex; } finally { syncing = false; } }
            if (oldCount != rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && handleOf.ContainsKey(e.NewIndex) && !Columns.Any(c => c.SortOrder != ColumnSortOrder.None))
            { RefreshRow(GetRowHandle(e.NewIndex)); return; }
            if (e.ListChangedType == ListChangedType.ItemAdded && AutoFocusNewRow)
            { RefreshData(); if (GetRowHandle(e.NewIndex) >= 0) FocusedRowHandle = GetRowHandle(e.NewIndex); return; }
            // Automatic columns follow the fields the source gains or loses.
            if (autoColumns && OptionsBehavior.AutoPopulateColumns && list != null && !ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).Select(p => p.Name).SequenceEqual(Columns.Select(c => c.FieldName))) PopulateColumns();
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) return;
            RefreshData();
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            if (syncing || cm == null) return;
            var h = GetRowHandle(cm.Position);
            if (h >= 0) SetFocus(h, false);
        }

        List<int> BuildRows()
        {
            var r = new List<int>();
            if (list == null) return r;
            HashSet<int> passFilter = ActiveFilterEnabled && activeFilter.Trim().Length > 0 ? EvaluateFilter(activeFilter) : null;
            var filtered = Columns.Where(c => !string.IsNullOrEmpty(c.FilterText)).ToList();
            var find = findText.Trim();
            for (int i = 0; i < list.Count; i++)
            {
                if (passFilter != null && !passFilter.Contains(i)) continue;
                var item = list[i];
                if (item is DataRowView v && v.Row.RowState == DataRowState.Deleted) continue;
                bool ok = true;
                foreach (var c in filtered)
                {
                    var t = FilterTextOf(c, i);
                    ok = c.OptionsFilter.AutoFilterCondition == AutoFilterCondition.BeginsWith || c.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Like
                        ? t.StartsWith(c.FilterText, StringComparison.CurrentCultureIgnoreCase)
                        : c.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Equals ? string.Equals(t, c.FilterText, StringComparison.CurrentCultureIgnoreCase)
                        : t.IndexOf(c.FilterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    if (!ok) break;
                }
                if (ok && find.Length > 0)
                    ok = Columns.Where(c => c.Visible).Any(c => FilterTextOf(c, i).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0);
                if (ok) r.Add(i);
            }
            var sorts = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sorts.Count > 0)
            {
                var order = r.ToArray();
                Array.Sort(order, (a, b) =>
                {
                    foreach (var c in sorts)
                    {
                        int res = CompareRows(c, a, b);
                        if (res != 0) return c.SortOrder == ColumnSortOrder.Descending ? -res : res;
                    }
                    return a.CompareTo(b);
                });
                r = order.ToList();
            }
            return r;
        }

        string FilterTextOf(GridColumn c, int listIndex)
        {
            var v = GetListValue(c, listIndex);
            if (c.ColumnEdit is RepositoryItemLookUpEdit lu) return lu.GetDisplayText(v);
            return c.FilterMode == ColumnFilterMode.DisplayText ? c.DisplayFormat.GetDisplayText(v) : Convert.ToString(v);
        }

        int CompareRows(GridColumn c, int a, int b)
        {
            object v1 = GetListValue(c, a), v2 = GetListValue(c, b);
            if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs { Column = c, Value1 = v1, Value2 = v2, ListSourceRowIndex1 = a, ListSourceRowIndex2 = b, RowObject1 = list[a], RowObject2 = list[b], SortOrder = c.SortOrder };
                CustomColumnSort(this, e);
                if (e.Handled) return c.SortOrder == ColumnSortOrder.Descending ? -e.Result : e.Result;
            }
            if (c.SortMode == ColumnSortMode.DisplayText) return string.Compare(c.DisplayFormat.GetDisplayText(v1), c.DisplayFormat.GetDisplayText(v2), StringComparison.CurrentCulture);
            bool n1 = v1 == null || v1 is DBNull, n2 = v2 == null || v2 is DBNull;
            if (n1 || n2) return n1 && n2 ? 0 : n1 ? -1 : 1;
            try { return Comparer.Default.Compare(v1, v2); } catch (ArgumentException) { return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture); }
        }

        /// <summary>The list rows an expression selects: DataTable rows through Select, other objects through a table of their properties.</summary>
        HashSet<int> EvaluateFilter(string expr)
        {
            var res = new HashSet<int>();
            var rowsOfList = new Dictionary<DataRow, int>();
            DataTable table = null;
            if (list.Count > 0 && list[0] is DataRowView)
            {
                for (int i = 0; i < list.Count; i++) rowsOfList[((DataRowView)list[i]).Row] = i;
                table = ((DataRowView)list[0]).Row.Table;
            }
            else
            {
                table = new DataTable();
                var props = ListBindingHelper.GetListItemProperties(list);
                foreach (PropertyDescriptor p in props) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                for (int i = 0; i < list.Count; i++)
                {
                    var dr = table.NewRow();
                    foreach (PropertyDescriptor p in props) dr[p.Name] = p.GetValue(list[i]) ?? DBNull.Value;
                    table.Rows.Add(dr);
                    rowsOfList[dr] = i;
                }
            }
            foreach (var dr in table.Select(expr)) if (rowsOfList.TryGetValue(dr, out var i)) res.Add(i);
            return res;
        }

        internal Type FieldType(string field)
        {
            if (list == null || string.IsNullOrEmpty(field)) return null;
            var p = ListBindingHelper.GetListItemProperties(list)[field];
            return p == null ? null : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
        }

        bool IsBound(GridColumn c, object item)
        {
            if (string.IsNullOrEmpty(c.FieldName)) return false;
            if (item is DataRowView v) return v.Row.Table.Columns.Contains(c.FieldName);
            return item != null && TypeDescriptor.GetProperties(item)[c.FieldName] != null;
        }

        object GetListValue(GridColumn c, int listIndex)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count) return null;
            var item = list[listIndex];
            if (!IsBound(c, item)) return null;
            if (item is DataRowView v) return v.Row.RowState == DataRowState.Deleted ? null : v[c.FieldName];
            return TypeDescriptor.GetProperties(item)[c.FieldName].GetValue(item);
        }

        void SetListValue(GridColumn c, int listIndex, object value)
        {
            var item = list[listIndex];
            if (!IsBound(c, item)) return;
            if (item is DataRowView v)
            {
                var col = v.Row.Table.Columns[c.FieldName];
                v.Row[col] = ConvertTo(value, col.DataType) ?? DBNull.Value;
                return;
            }
            var p = TypeDescriptor.GetProperties(item)[c.FieldName];
            p.SetValue(item, ConvertTo(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
        }

        static object ConvertTo(object value, Type t)
        {
            if (value == null || value is DBNull) return null;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s && s.Trim().Length == 0 && t != typeof(string)) return null;
            try { return t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t); } catch (Exception) { return value; }
        }

        /// <summary>The text a cell shows: formatted, lookup-resolved, then through CustomColumnDisplayText.</summary>
        string DisplayText(GridColumn c, int listIndex, object value)
        {
            string text = c.ColumnEdit is RepositoryItemLookUpEdit lu ? lu.GetDisplayText(value) : c.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(c, value, text, listIndex);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        #endregion

        #region grid display

        List<GridColumn> shownColumns = new List<GridColumn>();

        public override void LayoutChanged()
        {
            if (IsLoading || Dgv == null) return;
            var g = Dgv;
            filling = true;
            try
            {
                g.Columns.Clear();
                ApplyAppearance(g);
                shownColumns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();
                g.ColumnHeadersVisible = ShowColumnHeaders;
                foreach (var c in shownColumns)
                {
                    var t = c.ColumnType;
                    DataGridViewColumn dc = t == typeof(bool) || c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.HeaderText = c.GetCaption();
                    dc.Width = Math.Max(c.Width, 5);
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    dc.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (c.AppearanceCell.Font != null) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                    if (!c.AppearanceCell.ForeColor.IsEmpty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                    if (!c.AppearanceCell.BackColor.IsEmpty) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                    var h = c.AppearanceCell.TextOptions.HAlignment;
                    if (h != HorzAlignment.Default) dc.DefaultCellStyle.Alignment = h == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleCenter;
                    if (c.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    g.Columns.Add(dc);
                }
            }
            finally { filling = false; }
            Fill();
        }

        protected virtual void ApplyAppearance(DataGridView g) { }

        void Fill()
        {
            var g = Dgv;
            if (g == null || IsLoading) return;
            filling = true; syncing = true;
            try
            {
                g.Rows.Clear();
                if (g.Columns.Count == 0) return;
                if (Off == 1)
                {
                    int fi = g.Rows.Add();
                    var fr = g.Rows[fi];
                    fr.DefaultCellStyle.BackColor = SystemColors.Info;
                    for (int k = 0; k < shownColumns.Count; k++)
                    {
                        if (fr.Cells[k] is DataGridViewCheckBoxCell) { fr.Cells[k].ReadOnly = true; continue; }
                        fr.Cells[k].Value = shownColumns[k].FilterText;
                        fr.Cells[k].ReadOnly = !shownColumns[k].OptionsFilter.AllowAutoFilter;
                    }
                }
                for (int h = 0; h < rows.Count; h++) g.Rows.Add(CellValues(h));
                if (NewItemRowShown) g.Rows.Add();
                foreach (DataGridViewRow r in g.Rows) r.Selected = r.Index >= Off && r.Index - Off < rows.Count && selected.Contains(rows[r.Index - Off]);
                var fh = FocusedRowHandle;
                if (fh >= 0 && fh + Off < g.Rows.Count)
                {
                    int col = g.CurrentCell != null && g.CurrentCell.ColumnIndex < g.Columns.Count ? g.CurrentCell.ColumnIndex : 0;
                    g.CurrentCell = g.Rows[fh + Off].Cells[col];
                    if (!OptionsSelection.MultiSelect || selected.Count == 0) g.Rows[fh + Off].Selected = true;
                }
            }
            catch (InvalidOperationException) { }
            finally { filling = false; syncing = false; }
            UpdateFooter();
        }

        object[] CellValues(int h)
        {
            int li = rows[h];
            var vals = new object[shownColumns.Count];
            for (int k = 0; k < shownColumns.Count; k++)
            {
                var c = shownColumns[k];
                var v = GetListValue(c, li);
                vals[k] = Dgv.Columns[k] is DataGridViewCheckBoxColumn ? (object)(v != null && !(v is DBNull) && Convert.ToBoolean(v)) : DisplayText(c, li, v);
            }
            return vals;
        }

        public void RefreshRow(int rowHandle)
        {
            var g = Dgv;
            if (g == null || !IsValidRowHandle(rowHandle) || rowHandle + Off >= g.Rows.Count) return;
            filling = true;
            try { var vals = CellValues(rowHandle); for (int k = 0; k < vals.Length; k++) g.Rows[rowHandle + Off].Cells[k].Value = vals[k]; }
            finally { filling = false; }
            UpdateFooter();
        }
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);

        protected virtual void UpdateFooter() { }

        /// <summary>The summary values of the columns over the shown rows.</summary>
        protected void ComputeSummaries()
        {
            foreach (var c in Columns)
                foreach (GridColumnSummaryItem s in c.Summary)
                {
                    if (s.SummaryType == SummaryItemType.None) continue;
                    var col = string.IsNullOrEmpty(s.FieldName) ? c : Columns.ColumnByFieldName(s.FieldName) ?? c;
                    var vals = rows.Select(li => GetListValue(col, li)).Where(v => v != null && !(v is DBNull)).ToList();
                    decimal Num(object v) { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }
                    switch (s.SummaryType)
                    {
                        case SummaryItemType.Count: s.SummaryValue = rows.Count; break;
                        case SummaryItemType.Sum: s.SummaryValue = vals.Sum(Num); break;
                        case SummaryItemType.Average: s.SummaryValue = vals.Count == 0 ? 0m : vals.Average(Num); break;
                        case SummaryItemType.Min: s.SummaryValue = vals.Count == 0 ? null : vals.Min(); break;
                        case SummaryItemType.Max: s.SummaryValue = vals.Count == 0 ? null : vals.Max(); break;
                        default: break;
                    }
                }
        }

        void OnGridCurrentCellChanged()
        {
            var cc = Dgv.CurrentCell;
            if (cc == null) return;
            if (cc.RowIndex >= Off) SetFocus(cc.RowIndex - Off, false);
            var col = cc.ColumnIndex >= 0 && cc.ColumnIndex < shownColumns.Count ? shownColumns[cc.ColumnIndex] : null;
            focusedColumn = col;
        }
        GridColumn focusedColumn;

        void OnGridSelectionChanged()
        {
            selected.Clear();
            foreach (DataGridViewRow r in Dgv.SelectedRows) if (r.Index >= Off && r.Index - Off < rows.Count) selected.Add(rows[r.Index - Off]);
        }

        void OnGridCellEdited(int rowIndex, int colIndex)
        {
            var c = shownColumns[colIndex];
            var value = Dgv.Rows[rowIndex].Cells[colIndex].Value;
            if (rowIndex < Off)
            {
                c.FilterText = Convert.ToString(value);
                if (Dgv.IsHandleCreated) Dgv.BeginInvoke(new Action(RefreshData)); else RefreshData();
                return;
            }
            int h = rowIndex - Off;
            if (c.ColumnEdit is RepositoryItemLookUpEdit lu) value = lu.GetDataSourceRowByKeyValue(value) == null ? LookupValueOfText(lu, Convert.ToString(value)) : value;
            // A value typed into the new-item row adds a row to the source (once the grid's edit is over).
            if (h == rows.Count) Dgv.BeginInvoke(new Action(() => { AddNewRow(); SetFocusedRowCellValue(c, value); (GetFocusedRow() as IEditableObject)?.EndEdit(); }));
            else SetRowCellValue(h, c, value);
        }

        static object LookupValueOfText(RepositoryItemLookUpEdit lu, string text) { var r = lu.FindRowByDisplay(text); return r == null ? null : lu.GetValue(r); }

        void OnHeaderClick(int colIndex, MouseButtons button)
        {
            if (button != MouseButtons.Left || colIndex < 0 || colIndex >= shownColumns.Count || !OptionsCustomization.AllowSort) return;
            var c = shownColumns[colIndex];
            if (c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var o in Columns) if (o != c) o.SortOrderSilently(ColumnSortOrder.None);
            c.SortIndex = 0;
            c.SortOrderSilently(next);
            LayoutChanged();
            RefreshData();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region rows and handles

        public int FocusedRowHandle
        {
            get => focusedIndex < 0 ? GridControl.InvalidRowHandle : GetRowHandle(focusedIndex);
            set => SetFocus(value, true);
        }

        void SetFocus(int h, bool moveGrid)
        {
            if (!IsValidRowHandle(h)) return;
            focusedIndex = rows[h];
            if (moveGrid && Dgv != null && h + Off < Dgv.Rows.Count && Dgv.Columns.Count > 0)
            {
                syncing = true;
                try
                {
                    int col = Dgv.CurrentCell?.ColumnIndex ?? 0;
                    Dgv.CurrentCell = Dgv.Rows[h + Off].Cells[Math.Max(0, Math.Min(col, Dgv.Columns.Count - 1))];
                    if (!OptionsSelection.MultiSelect) { Dgv.ClearSelection(); Dgv.Rows[h + Off].Selected = true; selected.Clear(); selected.Add(focusedIndex); }
                }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            else if (!OptionsSelection.MultiSelect) { selected.Clear(); selected.Add(focusedIndex); }
            if (cm != null && cm.Position != focusedIndex && focusedIndex < cm.Count) { syncing = true; try { cm.Position = focusedIndex; } finally { syncing = false; } }
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                focusedColumn = value;
                int k = shownColumns.IndexOf(value);
                if (k >= 0 && Dgv?.CurrentCell != null) { syncing = true; try { Dgv.CurrentCell = Dgv.Rows[Dgv.CurrentCell.RowIndex].Cells[k]; } finally { syncing = false; } }
            }
        }

        public GridColumn GetVisibleColumn(int visibleIndex) => shownColumns.ElementAtOrDefault(visibleIndex);
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        /// <summary>
        /// Always false in this stub, which has no grouping, unlike DevExpress, which returns true
        /// for the negative handles of group rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1;
        public int GetRowHandle(int listSourceRowIndex) => handleOf.TryGetValue(listSourceRowIndex, out var h) ? h : GridControl.InvalidRowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => IsValidRowHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;
        public int GetVisibleIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null || !IsValidRowHandle(rowHandle) ? null : GetListValue(column, rows[rowHandle]);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, ColumnOrField(fieldName));
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null || !IsValidRowHandle(rowHandle) ? string.Empty : DisplayText(column, rows[rowHandle], GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, ColumnOrField(fieldName));
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetListValue(column, listSourceRowIndex);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetListValue(ColumnOrField(fieldName), listSourceRowIndex);
        public string GetFocusedDisplayText() => focusedColumn == null ? string.Empty : GetFocusedRowCellDisplayText(focusedColumn);
        public object GetFocusedValue() => focusedColumn == null ? null : GetFocusedRowCellValue(focusedColumn);

        GridColumn ColumnOrField(string fieldName) => Columns[fieldName] ?? new GridColumn { FieldName = fieldName };

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            SetListValue(column, rows[rowHandle], value);
            RefreshRow(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, ColumnOrField(fieldName), value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedValue(object value) { if (focusedColumn != null) SetFocusedRowCellValue(focusedColumn, value); }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = rows.Count - 1;
        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
        public void MovePrev() => FocusedRowHandle = FocusedRowHandle - 1;
        public void MoveBy(int delta) => FocusedRowHandle = Math.Max(0, Math.Min(rows.Count - 1, FocusedRowHandle + delta));
        public void MoveTo(int rowHandle) => FocusedRowHandle = rowHandle;

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return FocusedRowHandle >= 0 ? new[] { FocusedRowHandle } : new int[0];
            return selected.Select(GetRowHandle).Where(h => h >= 0).OrderBy(h => h).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => IsValidRowHandle(rowHandle) && (OptionsSelection.MultiSelect ? selected.Contains(rows[rowHandle]) : rowHandle == FocusedRowHandle);
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) { selected.Add(rows[rowHandle]); MirrorSelection(); } }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) { selected.Remove(rows[rowHandle]); MirrorSelection(); } }
        public void InvertRowSelection(int rowHandle) { if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle); }
        /// <summary>Selection is kept by rows: the cell's row is selected and the cell made current.</summary>
        public void SelectCell(int rowHandle, GridColumn column) { SelectRow(rowHandle); int k = shownColumns.IndexOf(column); if (k >= 0 && Dgv != null && rowHandle + Off < Dgv.Rows.Count) Dgv.Rows[rowHandle + Off].Cells[k].Selected = true; }
        public void SelectRows(int start, int end) { for (int h = Math.Min(start, end); h <= Math.Max(start, end); h++) if (IsValidRowHandle(h)) selected.Add(rows[h]); MirrorSelection(); }
        public void SelectAll() { foreach (var li in rows) selected.Add(li); MirrorSelection(); }
        public void ClearSelection() { selected.Clear(); MirrorSelection(); }

        void MirrorSelection()
        {
            if (Dgv != null && Dgv.Rows.Count == rows.Count + Off + (NewItemRowShown ? 1 : 0))
            {
                syncing = true;
                try { foreach (DataGridViewRow r in Dgv.Rows) r.Selected = r.Index >= Off && r.Index - Off < rows.Count && selected.Contains(rows[r.Index - Off]); }
                finally { syncing = false; }
            }
        }

        /// <summary>Removes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            int li = rows[rowHandle];
            selected.Remove(li);
            if (list[li] is DataRowView v) v.Delete(); else list.RemoveAt(li);
            // Indices after the removed one move up by one.
            var shifted = selected.Where(i => i > li).ToList();
            foreach (var i in shifted) selected.Remove(i);
            foreach (var i in shifted) selected.Add(i - 1);
            if (focusedIndex > li) focusedIndex--;
            // A plain list tells no one of the removal: its CurrencyManager re-reads it.
            if (boundList == null) { cm?.Refresh(); RefreshData(); }
        }
        public void DeleteSelectedRows()
        {
            foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
            RefreshData();
        }

        public void AddNewRow()
        {
            if (list is IBindingList bl && bl.AllowNew) { var o = bl.AddNew(); RefreshData(); var h = GetRowHandle(list.IndexOf(o)); if (h >= 0) FocusedRowHandle = h; }
        }
        public void UpdateCurrentRow() => cm?.EndCurrentEdit();
        /// <summary>
        /// Always returns true in this stub, unlike DevExpress, which returns false when the
        /// editor's value fails validation and is not posted.
        /// </summary>
        public bool PostEditor() { Dgv?.EndEdit(); return true; }
        public void CloseEditor() => Dgv?.EndEdit();
        public void HideEditor() => Dgv?.CancelEdit();
        public void ShowEditor() => Dgv?.BeginEdit(true);
        public bool IsEditing => Dgv?.IsCurrentCellInEditMode ?? false;
        public object EditingValue { get => Dgv?.CurrentCell?.EditedFormattedValue; set { if (Dgv?.CurrentCell != null) Dgv.CurrentCell.Value = value; } }
        /// <summary>
        /// Always null in this stub, unlike DevExpress, which returns the in-place editor while a
        /// cell is being edited.
        /// </summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => null;

        public void PopulateColumns()
        {
            Columns.Clear();
            if (list == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list))
            {
                if (!p.IsBrowsable) continue;
                Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
            }
            autoColumns = true;
        }
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterText = string.Empty; activeFilter = string.Empty; RefreshData(); }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrderSilently(ColumnSortOrder.None); LayoutChanged(); RefreshData(); }
        /// <summary>
        /// These three grouping calls do nothing in this stub, unlike DevExpress, which removes the
        /// grouping or expands or collapses the group rows.
        /// </summary>
        public void ClearGrouping() { }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() => Dgv?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        /// <summary>
        /// The visibleRows argument is ignored in this stub. Every column is sized over all of its
        /// cells.
        /// </summary>
        public void BestFitColumns(bool visibleRows) => BestFitColumns();
        public void UpdateTotalSummary() => UpdateFooter();
        /// <summary>
        /// The condition argument is ignored in this stub, unlike DevExpress, which applies it.
        /// Matching uses the column's own AutoFilterCondition in BuildRows instead.
        /// </summary>
        public void SetAutoFilterValue(GridColumn column, object value, AutoFilterCondition condition) { column.FilterText = Convert.ToString(value); RefreshData(); }

        /// <summary>What lies under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt };
            if (Dgv == null) return info;
            var ht = Dgv.HitTest(pt.X - Dgv.Left, pt.Y - Dgv.Top);
            var col = ht.ColumnIndex >= 0 && ht.ColumnIndex < shownColumns.Count ? shownColumns[ht.ColumnIndex] : null;
            if (ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= Off) { info.HitTest = GridHitTest.RowCell; info.RowHandle = ht.RowIndex - Off; info.Column = col; }
            else if (ht.Type == DataGridViewHitTestType.Cell) { info.HitTest = GridHitTest.RowCell; info.RowHandle = GridControl.AutoFilterRowHandle; info.Column = col; }
            else if (ht.Type == DataGridViewHitTestType.RowHeader && ht.RowIndex >= Off) { info.HitTest = GridHitTest.RowIndicator; info.RowHandle = ht.RowIndex - Off; }
            else if (ht.Type == DataGridViewHitTestType.ColumnHeader) { info.HitTest = GridHitTest.Column; info.Column = col; }
            else if (ht.Type == DataGridViewHitTestType.None && pt.Y < Dgv.Height) info.HitTest = GridHitTest.EmptyRow;
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        #endregion
    }

    public class ActiveFilterInfo
    {
        readonly ColumnView view;
        internal ActiveFilterInfo(ColumnView view) { this.view = view; }
        public void Clear() => view.ActiveFilterString = string.Empty;
        public bool IsEmpty => string.IsNullOrEmpty(view.ActiveFilterString);
        public string Expression => view.ActiveFilterString;
    }

    public class GridColumnSortInfoCollection
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void Clear() => view.ClearSorting();
        public void Add(GridColumnSortInfo info) { info.Column.SortIndex = view.Columns.Count(c => c.SortOrder != ColumnSortOrder.None); info.Column.SortOrder = info.SortOrder; }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { foreach (var c in view.Columns) c.SortOrderSilently(ColumnSortOrder.None); foreach (var i in infos) Add(i); view.LayoutChanged(); }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public int Count => view.Columns.Count(c => c.SortOrder != ColumnSortOrder.None);
    }
}
