/*
 * Serves as a right-to-left base form that gives derived forms shared grid helpers. Enter moves
 * focus to the next control. Protected handlers, which derived forms can attach to grid view
 * events, rewrite cell and footer text according to the column's DisplayFormat.FormatString tag,
 * while the bound values stay unchanged. FormSetFont pushes the global grid font into every
 * GridView on a form.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor.BaseForm
{
    public partial class fmBase : XtraForm
    {
        public fmBase()
        {
            // The designer code sets KeyPreview, so fmBase_KeyDown sees keys before the focused
            // control.
            InitializeComponent();
        }

        #region Helper Methods

        private Font _font;
        protected string GridGroupPanelText = "به منظور گروه بندی ستون مورد نظر را به این مکان منتقل نمائید";
        protected string GridFindFindNullPrompt = "متن جستجو را وارد نمایید";

        /// <summary>
        /// انتقال به کنترل بعدی با کلید انتر
        /// </summary>
        private void fmBase_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Moves forward through tab-stop controls, nested ones included, and wraps
                    // from the last control to the first. e.Handled is not set, so the focused
                    // control still receives Enter.
                    SelectNextControl(ActiveControl, true, true, true, true);
                    break;
            }
        }

        /// <summary>
        /// برگرداندن مبدا مقدار سلول
        /// </summary>
        /// <param name="cellInfo">اطلاعات سلول</param>
        /// <param name="point">پوینتر موس</param>
        protected Point GetCellPoint(object cellInfo, Point point)
        {
            // A null cellInfo casts to null and the point comes back unchanged, while any object
            // that is not a GridCellInfo throws InvalidCastException.
            GridCellInfo ci = (GridCellInfo)cellInfo;
            // Makes the point relative to the cell's value area, so (50,30) with CellValueRect at
            // (40,20) becomes (10,10).
            if (ci != null) point.Offset(-ci.CellValueRect.X, -ci.CellValueRect.Y);
            return point;
        }

        /// <summary>
        /// <para>فرمت کردن مبلغ در گرید با سه رقم سه رقم و </para>
        /// <para>تعیین شماره ردیف</para> 
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">DisplayText</param>
        protected void GridViewData_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex == int.MinValue) return;
            if (e.Column == null) return;

            //شماره ردیف
            if (e.Column.Name == "iRowNumber" || e.Column.FieldName == "iRowNumber")
            {
                // Row handles follow the view's current sort and filter, so numbering goes by
                // visible position from 1, not by data-source order.
                e.DisplayText = ((GridView)sender).GetRowHandle(e.ListSourceRowIndex) + 1 + "";
                return;
            }

            if (e.Value == null) return;

            switch (e.Column.DisplayFormat.FormatString)
            {
                case "iDate":
                    // "12345678" becomes "1234/56/78", characters past the eighth are dropped, and
                    // shorter values show empty.
                    e.DisplayText = e.Value.ToString().Length >= 8 ? e.Value.ToString().Substring(0, 4) + "/" + e.Value.ToString().Substring(4, 2) + "/" + e.Value.ToString().Substring(6, 2) : string.Empty;
                    break;

                case "TimeStamp":
                    // Needs exactly 14 characters and puts the time first, so "12345678901234"
                    // becomes "(90:12:34)1234/56/78"; any other length shows empty.
                    e.DisplayText = e.Value.ToString().Length == 14 ? "(" + e.Value.ToString().Substring(8, 2) + ":" + e.Value.ToString().Substring(10, 2) + ":" + e.Value.ToString().Substring(12, 2) + ")" + e.Value.ToString().Substring(0, 4) + "/" + e.Value.ToString().Substring(4, 2) + "/" + e.Value.ToString().Substring(6, 2) : string.Empty;
                    break;

                case "Number":
                    // With a '.' decimal separator, 1234.5 gives "1,234.500000000", which is
                    // trimmed to "1,234.5" and shown as "1,234/5". For -1200 the trimmed text ends
                    // in ".", so n0 gives "-1,200", shown as "(1,200)". String columns show their
                    // raw text.
                    if (e.Column.ColumnType.Name != typeof(string).Name)
                        e.DisplayText = ((string.Format("{0:n9}", e.Value).TrimEnd('0').EndsWith(".")) ? string.Format("{0:n0}", e.Value).TrimEnd('.') : string.Format("{0:n9}", e.Value).TrimEnd('0')).Replace(".", "/").Replace("-", "(") + (e.Value.ToString().Contains("-") ? ")" : string.Empty);
                    else
                        e.DisplayText = e.Value.ToString();
                    break;
            }
        }

        /// <summary>
        /// <para>فرمت کردن مبلغ در گرید پائین گرید با سه رقم سه رقم و</para>
        /// <para>حذف اعشار</para> 
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">DisplayText</param>
        protected void GridViewData_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            if (e.Column.DisplayFormat.FormatString != "Number") return;
            if (e.Info.Value == null) return;
            // Uses the same amount formatting as the cell handler, so footer totals match their
            // cells.
            e.Info.DisplayText = ((string.Format("{0:n9}", e.Info.Value).TrimEnd('0').EndsWith(".")) ? string.Format("{0:n0}", e.Info.Value).TrimEnd('.') : string.Format("{0:n9}", e.Info.Value).TrimEnd('0')).Replace(".", "/").Replace("-", "(") + (e.Info.Value.ToString().Contains("-") ? ")" : string.Empty);
        }

        protected void FormSetFont(DevExpress.XtraEditors.XtraForm fm)
        {
            // With no global grid font name set, every grid keeps its designer fonts.
            if (alrato.Global.cVariable.AppFont.GridName == null) return;
            if (alrato.Global.cVariable.AppFont.GridName == string.Empty) return;
            _font = new Font(alrato.Global.cVariable.AppFont.GridName, alrato.Global.cVariable.AppFont.GridSize);
            var res = cFunctions.GetAllObject(fm.Controls);
            foreach (var gird in res.OfType<DevExpress.XtraGrid.GridControl>())
            {
                foreach (GridView vw in ((DevExpress.XtraGrid.GridControl)gird).ViewCollection)
                {
                    // Switching off each column's own cell font lets the view-level font below
                    // reach every cell.
                    foreach (DevExpress.XtraGrid.Columns.GridColumn rw in vw.Columns) { rw.AppearanceCell.Options.UseFont = false; }
                    // Every appearance of every view shares one Font instance, and each call
                    // replaces _font with a new one.
                    foreach (DevExpress.Utils.AppearanceObject rw in vw.Appearance) { rw.Font = _font; }                    
                }
            }
        }

        #endregion

        private void fmBase_Load(object sender, System.EventArgs e)
        {
        }
    }
}
