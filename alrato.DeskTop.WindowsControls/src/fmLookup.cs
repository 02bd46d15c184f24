/*
 * Shows the rows of a DataTable in a grid, narrows them as the user types in a search box, and
 * hands back the row the user picks. The constructor reads the column layout for the table's name
 * from the lookup settings in cVariable.dsBases (or uses a two-column default), optionally copies
 * the table, and adds the grid columns. The caller sets the write-only options (SearchColumn above
 * all) before the form loads. Load then binds the BindingSource, sorts by the search column and
 * starts filtering on each text change. Form-level keys drive the grid while the search box has
 * focus, and choosing a row fills drSelect and closes the form with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.Utils.Svg;
using alrato.Global;
using System.Linq;

namespace alrato.DeskTop.WindowsControls
{
    public partial class fmLookup : XtraForm
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        private static extern int SendMessageUser32(IntPtr hWnd, int wMsg, int wParam, int lParam);

        // Off Windows (mono) there is no user32: the key message goes through the target control's own key handling.
        private static int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam)
        {
            // On Windows the native call is used as is.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return SendMessageUser32(hWnd, wMsg, wParam, lParam);
            Message msg = Message.Create(hWnd, wMsg, (IntPtr)wParam, (IntPtr)lParam);
            return Control.FromHandle(hWnd)?.PreProcessMessage(ref msg) == true ? 1 : 0;
        }

        #region MemberVariable

        /// <summary>
        /// The table the grid is bound to: the caller's own table, or a copy of it made in the
        /// constructor.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// One settings row per grid column, read by name as sNameColumn, sCaption, iWidth and
        /// AutoSize, both in the constructor and in Load.
        /// </summary>
        private DataRow[] drColumn;
        private bool _bCodeIsDigit;
        /// <summary>
        /// Set only by btnSelect_Click; stays null when the dialog is cancelled.
        /// </summary>
        private DataRowView _drSelect;
        private char _PressKey;
        /// <summary>
        /// True gives a prefix match on the search column; false gives a contains match.
        /// </summary>
        private bool _bFilterCodeFromBegin;
        /// <summary>
        /// Column name used for sorting, for the filter expression and for the search label's
        /// caption. It must name a column of dt before the form loads, because the filter reads
        /// dt.Columns[_SearchColumn].
        /// </summary>
        private string _SearchColumn;

        #endregion

        #region Access block

        #region Set

        /// <summary>
        /// When true, the search box accepts only digits and backspace.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool bCodeIsDigit
        {
            set
            {
                _bCodeIsDigit = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public char PressKey
        {
            set
            {
                _PressKey = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool bFilterCodeFromBegin
        {
            set
            {
                _bFilterCodeFromBegin = value;
            }
        }

        /// <summary>
        /// Must be set before the form is shown, since Load and the filter handler read it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SearchColumn
        {
            set
            {
                _SearchColumn = value;
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// The row chosen in the grid, valid after the dialog returns OK.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRowView drSelect
        {
            get
            {
                return _drSelect;
            }
        }

        #endregion

        #endregion

        public fmLookup(DataTable _dt, bool bCopy = false, string sFilter = "")
        {
            InitializeComponent();

            // The designer attaches this handler, but it is detached until Load has bound the
            // data, so no filter runs against an unbound source; Load attaches it again.
            textBoxSearch.EditValueChanged -= textBoxSearch_EditValueChanged;
            // The table name goes into the filter inside quotes, so the settings row is matched by
            // table name.
            var drViewFormSetting = cVariable.dsBases.dtLookUpSetting.Select("sNamedt='" + _dt.TableName + "'");

            if (drViewFormSetting == null) return;
            // Without a settings row the form is 700 pixels wide.
            Width = drViewFormSetting.Count() == 0 ? 700 : Convert.ToInt32(drViewFormSetting[0]["iWidth"].ToString()); 
            Text += ( drViewFormSetting.Count() == 0 ? "" : drViewFormSetting[0]["sCaption"].ToString());  

            // With no settings row this selects SnRef=0.
            drColumn = cVariable.dsBases.dtLookUpSettingColumns.Select("SnRef=" + (drViewFormSetting.Count() == 0 ? 0 : drViewFormSetting[0]["Sn"])?.ToString());
            if (drColumn == null || drColumn.Count() == 0)
            {
                Array.Clear(drColumn, 0, drColumn.Length);
                drColumn = new dsBase.dtLookUpSettingColumnsRow[2];
                drColumn[0] = cVariable.dsBases.dtLookUpSettingColumns.NewRow();
                drColumn[0]["sNameColumn"] = "sCode";
                drColumn[0]["sCaption"] = "کد";
                drColumn[0]["iWidth"] = 100;
                drColumn[0]["AutoSize"] = false;

                drColumn[1] = cVariable.dsBases.dtLookUpSettingColumns.NewRow();
                drColumn[1]["sNameColumn"] = "sName";
                drColumn[1]["sCaption"] = "عنوان";
                drColumn[1]["iWidth"] = 500;
                drColumn[1]["AutoSize"] = true;
            }

            // A non-empty filter forces a copy, but an empty source table never gets one. Example:
            // bCopy false with sFilter "x>1" copies only the matching rows. bCopy true with an
            // empty sFilter copies every row, since Select("") returns them all.
            if (sFilter.Trim() != string.Empty) bCopy = true;
            if (_dt.Rows.Count == 0) bCopy = false;
            dt = bCopy ? new DataTable() : _dt;
            // If no rows match, Clone gives an empty table that keeps the schema, so the grid
            // columns can still bind.
            if (bCopy) dt = _dt.Select(sFilter).Length == 0 ? _dt.Clone() : _dt.Select(sFilter).CopyToDataTable();

            GridViewData.GridControl.ForceInitialize();
            for (int i = 0; i < drColumn.Count(); i++)
            {
                // Settings that name a column the table lacks are skipped, and no grid column is
                // made for them.
                DataColumn dtColumn = _dt.Columns[drColumn[i]["sNameColumn"].ToString()];
                if (dtColumn != null)
                {
                    GridColumn grdColumn = GridViewData.Columns.AddField(dtColumn.ColumnName);
                    grdColumn.Caption = drColumn[i]["sCaption"].ToString();
                    // Each new column goes after those already added, so the grid keeps the order
                    // of the settings rows, after the row-number column.
                    grdColumn.VisibleIndex = GridViewData.Columns.Count;
                    grdColumn.UnboundDataType = dtColumn.DataType;
                    grdColumn.OptionsColumn.AllowEdit = false;
                    grdColumn.Width = Convert.ToInt32(drColumn[i]["iWidth"].ToString());
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control.
        /// </summary>
        private void fmLookup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Passing null as the event args is fine because neither click handler reads
                    // them.
                    btnCancel_Click(btnCancel, null);
                    break;
                case Keys.Enter:
                    // Enter selects only while the filtered list has rows, because the filter
                    // handler disables the button when it is empty.
                    if (btnSelect.Enabled) btnSelect_Click(btnSelect, null);
                    break;
                case Keys.Up:
                    // Up and Down move the current row while focus stays in the search box; inside
                    // the grid, the grid handles them itself.
                    if (ActiveControl != DBGrid && bs.Position > 0)
                    {
                        bs.Position--;
                    }
                    break;
                case Keys.Down:
                    if (ActiveControl != DBGrid)
                    {
                        bs.Position++;
                    }
                    break;
                case Keys.PageDown:
                    if (ActiveControl != DBGrid)
                    {
                        // KeyPreview is off during the send, so the forwarded key does not come
                        // back through this handler and get forwarded again. 0x100 is the Windows
                        // key-down message.
                        KeyPreview = false;
                        SendMessage(DBGrid.Handle, 0x100, Convert.ToInt32(Keys.PageDown), 0);
                        KeyPreview = true;
                    }
                    break;
                case Keys.PageUp:
                    if (ActiveControl != DBGrid)
                    {
                        KeyPreview = false;
                        SendMessage(DBGrid.Handle, 0x100, Convert.ToInt32(Keys.PageUp), 0);
                        KeyPreview = true;
                    }
                    break;
            }
        }

        private void fmLookup_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < drColumn.Count(); i++)
            {
                if (drColumn[i]["sNameColumn"].ToString() == _SearchColumn)
                {
                    labelCaptionSearch.Text = drColumn[i]["sCaption"].ToString() + ":";
                }
                GridColumn grdColumn = GridViewData.Columns[drColumn[i]["sNameColumn"].ToString()];
                if (grdColumn != null)
                {
                    // Both FixedWidth and AllowSize take the setting's AutoSize value.
                    grdColumn.OptionsColumn.FixedWidth = (bool)drColumn[i]["AutoSize"];
                    grdColumn.OptionsColumn.AllowSize = grdColumn.OptionsColumn.FixedWidth;
                }
            }
            bs.DataSource = dt;
            // The rows are ordered by the column being searched.
            bs.Sort = _SearchColumn;
            textBoxSearch.EditValueChanged += new EventHandler(textBoxSearch_EditValueChanged);
            // Runs the filter once for the current text. With empty text it clears the filter and
            // enables Select only if the table has rows.
            textBoxSearch_EditValueChanged(textBoxSearch, null);
            textBoxSearch.SelectionStart = textBoxSearch.Text.Length;
            textBoxSearch.Properties.HideSelection = false;
            ActiveControl = textBoxSearch;
            textBoxSearch.DeselectAll();

            // Without a configured grid font name the view keeps the designer fonts.
            if (cVariable.AppFont.GridName == string.Empty) return;
            Font fontGrid = new Font(cVariable.AppFont.GridName, cVariable.AppFont.GridSize);
            foreach (GridView View in DBGrid.ViewCollection)
            {
                foreach (GridColumn Column in View.Columns)
                {
                    // Column cell fonts are switched off so that the font set on the view
                    // appearances below is the one shown.
                    Column.AppearanceCell.Options.UseFont = false;
                }
                foreach (DevExpress.Utils.AppearanceObject Appearance in View.Appearance)
                {
                    Appearance.Font = fontGrid;
                }
            }
        }

        #region Tbl 

        private void textBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_bCodeIsDigit)
            {
                // (char)8 is backspace. Any other non-digit is replaced by the null character, so
                // it is not taken as typed.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                {
                    e.KeyChar = (char)0;
                }
            }
        }

        /// <summary>
        /// Makes text safe inside a DataColumn Like literal. Wildcards and brackets are wrapped in
        /// brackets, and single quotes are doubled. Example: 50%'a becomes 50[%]''a.
        /// </summary>
        private static string EscapeLikeValue(string sValue)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char ch in sValue)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        private void textBoxSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (textBoxSearch.Text.Trim() == string.Empty)
            {
                bs.Filter = string.Empty;
                btnSelect.Enabled = bs.Count != 0;
                return;
            }

            if (_bFilterCodeFromBegin)
            {
                if (dt.Columns[_SearchColumn].DataType.Name.ToLower() == "string")
                {
                    // Prefix match on a string column. Example: text "12" on sCode gives
                    // Substring(sCode,1,2 ) Like '12%'.
                    bs.Filter = "Substring(" + _SearchColumn + ",1,"
                    + textBoxSearch.Text.Trim().Length.ToString()
                    + " ) Like '" + EscapeLikeValue(textBoxSearch.Text.Trim()) + "%'";
                }
                else
                {
                    // A non-string column is converted to text first, so a number such as 1205
                    // matches the typed prefix 12.
                    bs.Filter = string.Format("convert(" + _SearchColumn + ", 'System.String') Like '{0}%' ", EscapeLikeValue(textBoxSearch.Text));
                }
            }
            else
            {
                if (dt.Columns[_SearchColumn].DataType.Name.ToLower() == "string")
                {
                    // Contains match: the text may appear anywhere in the value.
                    bs.Filter = _SearchColumn + " Like '%"
                        + EscapeLikeValue(textBoxSearch.Text.Trim()) + "%'";
                }
                else
                {
                    bs.Filter = string.Format("convert(" + _SearchColumn + ", 'System.String') Like '%{0}%' ", EscapeLikeValue(textBoxSearch.Text));
                }
            }
            // Select is enabled only when at least one row passes the filter.
            btnSelect.Enabled = bs.Count != 0;
        }


        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The filter is cleared before closing, and the result is Cancel.
            bs.RemoveFilter();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            bs.Filter = string.Empty;
            this.Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The current row is read before the filter is removed, because removing it rebuilds
            // the view and the position can move.
            _drSelect = ((DataRowView)bs.Current);
            bs.Filter = string.Empty;
            bs.RemoveFilter();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void GridViewData_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Fills the unbound row-number column with the row's visible position plus one.
            // Numbering therefore follows the current sort and filter: the first visible row,
            // handle 0, shows 1.
            if (e.ListSourceRowIndex != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                if (e.Column.Name == "iRowNumber")
                {
                    e.DisplayText = ((sender as GridView).GetRowHandle(e.ListSourceRowIndex) + 1).ToString();
                }
            }
        }
    }
}
