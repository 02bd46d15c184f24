/*
 * Lists the stored product images through the repository, showing only id, title and group code.
 * The user can add an image for a typed main-group code through FrmNewKalaImage, delete the
 * focused row, or open a row in FrmShowImage by double-click. After an add or a delete, the grid
 * is reloaded from the repository.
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

namespace PrintEtiket.Bravirio
{
    /// <summary>
    /// Product images (KalaImage) of the local SQLite file: a new one for the main group typed,
    /// delete, and a double-click shows one.
    /// </summary>
    public class FrmKalaImage : XtraForm
    {
        private readonly TextBox txtPrgCode = new TextBox();
        private readonly SimpleButton btnAddNewImage = new SimpleButton();
        /// <summary>
        /// The delete button.
        /// </summary>
        private readonly SimpleButton button1 = new SimpleButton();
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public FrmKalaImage()
        {
            InitializeComponent();
            RefreshGrid();
        }

        private void InitializeComponent()
        {
            var panel2 = new Panel { Dock = DockStyle.Top, Height = 60 };
            var label1 = new Label { Text = "کد گروه اصلی : ", AutoSize = true, Location = new Point(12, 22) };
            txtPrgCode.SetBounds(110, 18, 80, 24);
            btnAddNewImage.Text = "عکس جدید";
            btnAddNewImage.SetBounds(200, 12, 131, 36);
            btnAddNewImage.Click += btnAddNewImage_Click;
            button1.Text = "حذف";
            button1.SetBounds(340, 12, 131, 36);
            button1.Click += button1_Click;
            panel2.Controls.AddRange(new Control[] { label1, txtPrgCode, btnAddNewImage, button1 });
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
            // The code only has to parse as a short: "12" passes, "70000" or "ab" does not. The
            // trimmed text, not the parsed number, goes to the new-image form.
            if (!short.TryParse(txtPrgCode.Text.Trim(), out _))
            {
                XtraMessageBox.Show("کد گروه اصلی را وارد کنید");
                return;
            }
            using (var frm = new FrmNewKalaImage(txtPrgCode.Text.Trim()))
                frm.ShowDialog();
            // Reloads after the dialog closes, whether or not an image was saved.
            RefreshGrid();
        }

        /// <summary>
        /// The column setup runs only after the data arrives. The names Id, Title and PrgId come
        /// from the anonymous type, so renaming a property there breaks these Columns lookups.
        /// </summary>
        private async void RefreshGrid()
        {
            var images = await (await MyDataRepository.Instance).GetKalaImagesAsync();
            // The image bytes stay out of the grid; a double-click reads the one row it shows.
            gridControl1.DataSource = images.Select(x => new { x.Id, x.Title, x.PrgId }).ToList();
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Title"].Width = 400;
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["PrgId"].Caption = "کد گروه اصلی";
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            // Returns quietly when no row is focused.
            if (gridView1.GetFocusedRow() == null) return;
            if (MessageBox.Show("برای حذف عکس مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The Id cell holds the Guid boxed; it is round-tripped through its string form.
            var id = Guid.Parse(gridView1.GetFocusedRowCellValue("Id").ToString());
            await (await MyDataRepository.Instance).DeleteKalaImageWithIdAsync(id);
            RefreshGrid();
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Only mouse double-clicks are handled, and the hit test drops clicks on headers or
            // empty space.
            if (!(e is DXMouseEventArgs ea)) return;
            var info = gridView1.CalcHitInfo(ea.Location);
            if (!info.InRow && !info.InRowCell) return;
            // Uses the row under the pointer, not the focused row.
            var id = Guid.Parse(gridView1.GetRowCellValue(info.RowHandle, "Id").ToString());
            var kalaImage = await (await MyDataRepository.Instance).GetKalaImageAsync(id);
            new FrmShowImage(kalaImage.Title, kalaImage.ImageByte).ShowDialog();
        }
    }
}
