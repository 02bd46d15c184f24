/*
 * Lists stored product images in a read-only, multi-select grid showing title, design and color,
 * with the Id column hidden. Each action reloads the data through RefreshGrid: the constructor,
 * returning from the add dialog, and deleting a row. Double-clicking a row loads that record by Id
 * and opens its image bytes in a viewer form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PrintEtiket.Lanlafen;

public partial class FrmKalaImageLanlafen : DevExpress.XtraEditors.XtraForm
{
    public FrmKalaImageLanlafen()
    {
        InitializeComponent();
        InitData();
    }

    private void InitData()
    {
        RefreshGrid();
    }

    private void btnAddNewImage_Click(object sender, EventArgs e)
    {
        var frm = new FrmNewKalaImageLanlafen();
        frm.ShowDialog();
        // ShowDialog blocks until the add form closes, so this reload picks up whatever that form
        // saved.
        RefreshGrid();
    }

    private async void RefreshGrid()
    {
        var database = await Repository.MyDataRepository.Instance;
        var query = await database.GetKalaImagesLanlafenAsync();
        gridControl1.DataSource = query.Select(x => new { x.Id, x.Title, x.DesignName, x.ColorName }).ToList();

        // The columns exist only after DataSource is set, because the grid builds them from the
        // anonymous type's properties. Any exception from this column setup is swallowed, so the
        // grid still shows its data.
        try
        {
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Title"].Width = 400;
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["DesignName"].Caption = "طرح";
            gridView1.Columns["ColorName"].Caption = "رنگ";
        }
        catch (Exception)
        {
        }
    }

    private async void button1_Click(object sender, EventArgs e)
    {
        if (gridView1.SelectedRowsCount <= 0)
        {
            return;
        }

        if (MessageBox.Show("برای حذف عکس مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }

        var database = await Repository.MyDataRepository.Instance;
        // Only the focused row is deleted, even when several rows are selected.
        if (gridView1.GetFocusedRow() != null)
        {
            Guid id = Guid.Parse(gridView1.GetFocusedRowCellValue("Id").ToString());
            await database.DeleteKalaImageLanlafenWithIdAsync(id);
        }

        RefreshGrid();
    }

    private async void gridView1_DoubleClick(object sender, EventArgs e)
    {
        if (e is not DevExpress.Utils.DXMouseEventArgs ea) return;
        if (sender is not DevExpress.XtraGrid.Views.Grid.GridView view) return;

        var info = view.CalcHitInfo(ea.Location);
        // The hit test skips clicks on headers, empty space and the auto-filter row, which is not
        // a data row.
        if ((!info.InRow && !info.InRowCell) || !view.IsDataRow(info.RowHandle)) return;

        var database = await Repository.MyDataRepository.Instance;
        Guid id = Guid.Parse(view.GetRowCellValue(info.RowHandle, "Id").ToString());
        var kalaImage = await database.GetKalaImageLanlafenAsync(id);
        var frm = new FrmShowImage(kalaImage.Title, kalaImage.ImageByte);
        frm.ShowDialog();
    }
}
