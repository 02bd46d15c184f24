/*
 * Lists the stored RalleZo product images in a filterable read-only grid. Adding is handed to
 * FrmNewKalaImageRalleZo and viewing to FrmShowImage. The grid is bound to a projection of Id,
 * Title, DesignName and ColorName, so image bytes are not held by the grid. Viewing fetches one
 * record by the hidden Id. Both add and delete end by rereading the list from the repository.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Repository;

namespace PrintEtiket.RalleZo
{
    /// <summary>
    /// The stored RalleZo product images: add (FrmNewKalaImageRalleZo), delete, double-click to view.
    /// </summary>
    public class FrmKalaImageRalleZo : XtraForm
    {
        private readonly Panel panel2 = new Panel { Dock = DockStyle.Top, Height = 67 };
        /// <summary>
        /// Right-anchored, so the add button follows the right edge when the form is resized; the
        /// delete button stays at the left.
        /// </summary>
        private readonly SimpleButton btnAddNewImage = new SimpleButton { Text = "ثبت تصویر", Location = new Point(424, 12), Size = new Size(131, 45), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly SimpleButton button1 = new SimpleButton { Text = "حذف تصویر", Location = new Point(12, 12), Size = new Size(131, 45) };
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();

        public FrmKalaImageRalleZo()
        {
            panel2.Controls.AddRange(new Control[] { button1, btnAddNewImage });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            btnAddNewImage.Click += btnAddNewImage_Click;
            button1.Click += button1_Click;
            gridView1.DoubleClick += gridView1_DoubleClick;
            Controls.Add(gridControl1);
            // The top panel, added last, docks first and the grid fills the space below it.
            Controls.Add(panel2);
            ClientSize = new Size(567, 725);
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            Text = "تصویر محصولات";
            RefreshGrid();
        }

        private void btnAddNewImage_Click(object sender, EventArgs e)
        {
            new FrmNewKalaImageRalleZo().ShowDialog();
            // ShowDialog blocks until the dialog closes; the grid is then reread whether or not an
            // image was saved.
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            var query = await (await MyDataRepository.Instance).GetKalaImagesRalleZoAsync();
            // The anonymous type's property names become the column field names, which is why the
            // column lookups below use "Id", "Title", "DesignName" and "ColorName".
            gridControl1.DataSource = query.Select(x => new { x.Id, x.Title, x.DesignName, x.ColorName }).ToList();
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["DesignName"].Caption = "طرح";
            gridView1.Columns["ColorName"].Caption = "رنگ";
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() == null)
                return;
            if (MessageBox.Show("برای حذف عکس مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The Id column holds a Guid, so the unboxing cast matches the projected property
            // type.
            await (await MyDataRepository.Instance).DeleteKalaImageRalleZoWithIdAsync((Guid)gridView1.GetFocusedRowCellValue("Id"));
            RefreshGrid();
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Only mouse-based double-clicks carry a location to hit-test.
            if (!(e is DXMouseEventArgs ea) || !(sender is GridView view)) return;
            var info = view.CalcHitInfo(ea.Location);
            // Clicks on headers, empty space or the auto-filter row are ignored, because the
            // filter row is not a data row.
            if ((!info.InRow && !info.InRowCell) || !view.IsDataRow(info.RowHandle)) return;
            // Uses the row under the mouse, not the focused row.
            var kalaImage = await (await MyDataRepository.Instance).GetKalaImageRalleZoAsync((Guid)view.GetRowCellValue(info.RowHandle, "Id"));
            new FrmShowImage(kalaImage.Title, kalaImage.ImageByte).ShowDialog();
        }
    }
}
