/*
 * Shows the stored product image records in a read-only, multi-select grid and lets the user add,
 * delete or view them. RefreshGrid loads the records through the shared MyDataRepository instance
 * and binds only Id, Title, MapID and ColorID, so the image bytes stay out of the grid. Adding
 * opens FrmNewKalaImageGartaRio modally and reloads after it closes. Deleting removes the focused
 * row by its Id and reloads. Double-clicking a data row fetches the full record by Id and shows
 * its image in FrmShowImage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.GartaRio;
using PrintEtiket.Repository;

namespace PrintEtiket.GartaRio
{
    public partial class FrmKalaImageGartaRio : XtraForm
    {
        private static IDbConnection _db;
        public FrmKalaImageGartaRio()
        {
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
            InitData();
        }

        private void InitData()
        {
            RefreshGrid();
        }

        private void btnAddNewImage_Click(object sender, EventArgs e)
        {
            var frmNewKalaImage = new FrmNewKalaImageGartaRio();
            frmNewKalaImage.ShowDialog();
            RefreshGrid();
        }

        /// <summary>
        /// This is async void, so callers do not wait for it, and the constructor returns before
        /// the rows arrive. Column setup must follow the DataSource assignment because the columns
        /// are generated from the anonymous type's property names. Any exception there, such as a
        /// missing column, is swallowed.
        /// </summary>
        private async void RefreshGrid()
        {
            var query = await (await MyDataRepository.Instance).GetKalaImagesGartaRiosAsync();
            gridControl1.DataSource = query.Select(x => new
            {
                x.Id,
                x.Title,
                x.MapID,
                x.ColorID
            }).ToList();
            try
            {
                gridView1.Columns["Id"].Visible = false;

                gridView1.Columns["Title"].Width = 400;
                gridView1.Columns["Title"].Caption = "عنوان";
                gridView1.Columns["MapID"].Caption = "کد نقشه";
                gridView1.Columns["ColorID"].Caption = "کد رنگ";
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            // Several rows may be selected, but only the focused row's record is deleted.
            if (gridView1.SelectedRowsCount <= 0)
                return;
            if (MessageBox.Show(@"برای حذف عکس مطمئن هستید؟", @"هشدار",
                    MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            var repository = await MyDataRepository.Instance;
            if (gridView1.GetFocusedRow() != null)
            {
                // The Id cell holds the record's Guid, which is read back through its string form.
                var guid = Guid.Parse(gridView1.GetFocusedRowCellValue("Id").ToString());
                await repository.DeleteKalaImageGartaRioWithIdAsync(guid);
            }

            RefreshGrid();
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            var ea = e as DXMouseEventArgs;
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
                return;
            if (ea == null)
                return;
            var info = view.CalcHitInfo(ea.Location);
            // Only clicks on a real data row go on, so headers, empty space and the auto-filter
            // row are ignored.
            if ((!info.InRow && !info.InRowCell) || !view.IsDataRow(info.RowHandle))
                return;
            var repository = await MyDataRepository.Instance;
            var guid = Guid.Parse(view.GetRowCellValue(info.RowHandle, "Id").ToString());
            var kalaImageGartaRio = await repository.GetKalaImageGartaRioAsync(guid);
            var frmShowImage = new FrmShowImage(kalaImageGartaRio.Title, kalaImageGartaRio.ImageByte);
            frmShowImage.ShowDialog();
        }
    }
}
