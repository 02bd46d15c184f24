/*
 * Lists the stored product images and lets the user add, delete or view one. RefreshGrid fills the
 * grid from the repository when the form is built, after the add dialog closes and after a delete.
 * The delete and view handlers read the hidden Id of a row and ask the repository again by that
 * Id, so the grid only holds the text fields.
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

namespace PrintEtiket.Brilavio
{
    /// <summary>
    /// Product images (KalaImageBrilavio) of the local SQLite file: a new one for the property
    /// codes picked (FrmNewKalaImageBrilavio), delete, and a double-click shows one.
    /// </summary>
    public class FrmKalaImageBrilavio : XtraForm
    {
        private readonly SimpleButton btnAddNewImage = new SimpleButton();
        private readonly SimpleButton button1 = new SimpleButton();
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public FrmKalaImageBrilavio()
        {
            InitializeComponent();
            RefreshGrid();
        }

        /// <summary>
        /// The grid is added before the button panel, so the panel, later in the collection, is
        /// docked to the top first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            var panel2 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 50 };
            btnAddNewImage.Text = "عکس جدید";
            btnAddNewImage.Click += btnAddNewImage_Click;
            button1.Text = "حذف";
            button1.Click += button1_Click;
            panel2.Controls.AddRange(new Control[] { btnAddNewImage, button1 });
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.DoubleClick += gridView1_DoubleClick;
            Controls.Add(gridControl1);
            Controls.Add(panel2);
            ClientSize = new Size(1000, 560);
            Font = new Font("Tahoma", 8.25f);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تصویر محصولات";
        }

        private void btnAddNewImage_Click(object sender, EventArgs e)
        {
            // The using disposes the dialog once ShowDialog returns; the refresh after it runs
            // whether or not anything was saved.
            using (var frm = new FrmNewKalaImageBrilavio())
                frm.ShowDialog();
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            var images = await (await MyDataRepository.Instance).GetKalaImagesBrilavioAsync();
            // The image bytes stay out of the grid; a double-click reads the one row it shows.
            gridControl1.DataSource = images.Select(x => new
            {
                x.Id, x.Title, x.Mosh1Code, x.Mosh2Code, x.Mosh3Code, x.Mosh4Code, x.Mosh5Code,
                x.Mosh6Code, x.Mosh7Code, x.Mosh8Code, x.Mosh9Code, x.Mosh10Code
            }).ToList();
            // The columns come from the anonymous type's property names, so these names must match
            // the projection above; Id stays in the rows but is hidden, for the delete and
            // double-click handlers.
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Title"].Width = 400;
            gridView1.Columns["Title"].Caption = "عنوان";
            // Captions Mosh1Code to Mosh10Code in turn; for example, i = 3 gives the caption
            // ending in 3.
            for (int i = 1; i <= 10; i++)
                gridView1.Columns[$"Mosh{i}Code"].Caption = $"کد ویژگی {i}";
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            // With no focused row, for example in an empty grid, there is nothing to delete.
            if (gridView1.GetFocusedRow() == null) return;
            if (MessageBox.Show("برای حذف عکس مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No) return;
            var id = Guid.Parse(gridView1.GetFocusedRowCellValue("Id").ToString());
            await (await MyDataRepository.Instance).DeleteKalaImageBrilavioWithIdAsync(id);
            RefreshGrid();
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // CalcHitInfo needs the mouse position, which only DXMouseEventArgs carries.
            if (!(e is DXMouseEventArgs ea)) return;
            var info = gridView1.CalcHitInfo(ea.Location);
            // Double-clicks on a header or an empty area are ignored, so only a real row is
            // opened.
            if (!info.InRow && !info.InRowCell) return;
            var id = Guid.Parse(gridView1.GetRowCellValue(info.RowHandle, "Id").ToString());
            var kalaImage = await (await MyDataRepository.Instance).GetKalaImageBrilavioAsync(id);
            new FrmShowImage(kalaImage.Title, kalaImage.ImageByte).ShowDialog();
        }
    }
}
