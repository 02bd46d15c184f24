/*
 * A form with a top panel for a main group code, a title and a picture, above a read-only grid of
 * stored images. Choosing a file loads a copy into the picture box; saving builds a record with a
 * new Guid and the picture's JPEG bytes, asks the repository whether it already exists, stores it,
 * clears the inputs and reloads the grid. Deleting and double-clicking both use the grid row's
 * hidden Id column to reach the stored record. All data goes through the awaited shared
 * MyDataRepository.Instance.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Library;
using PrintEtiket.Model.Pelnetix;
using PrintEtiket.Repository;

namespace PrintEtiket.Pelnetix
{
    /// <summary>
    /// Product images (KalaImagePelnetix) of the local SQLite file: one image per main group code,
    /// added with a title, deleted, and shown on a double-click.
    /// </summary>
    public class FrmKalaImagePelnetix : XtraForm
    {
        private readonly TextBox txtCodeKol = new TextBox();
        private readonly TextBox txtTitle = new TextBox();
        private readonly PictureBox pictureBox1 = new PictureBox();
        private readonly SimpleButton btnSelectImage = new SimpleButton();
        private readonly SimpleButton btnSave = new SimpleButton();
        /// <summary>
        /// button1 is the delete button; its Click removes the focused row's image.
        /// </summary>
        private readonly SimpleButton button1 = new SimpleButton();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp" };
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public FrmKalaImagePelnetix()
        {
            InitializeComponent();
            // RefreshGrid is async void, so the constructor returns before the grid is filled.
            RefreshGrid();
        }

        private void InitializeComponent()
        {
            var panel2 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 110 };
            pictureBox1.Size = new Size(100, 100);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            btnSelectImage.Text = "انتخاب عکس";
            btnSelectImage.Click += btnSelectImage_Click;
            btnSave.Text = "ثبت";
            btnSave.Click += btnSave_Click;
            button1.Text = "حذف";
            button1.Click += button1_Click;
            panel2.Controls.AddRange(new Control[]
            {
                new Label { Text = "کد گروه اصلی : ", AutoSize = true }, txtCodeKol,
                new Label { Text = "عنوان : ", AutoSize = true }, txtTitle,
                btnSelectImage, pictureBox1, btnSave, button1
            });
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

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The loaded bitmap is disposed once copied, so the picture box owns a separate copy.
            // Only width is tested: 2000x1500 becomes 1000x750, while 800x3000 keeps its size.
            using (var image = new Bitmap(openFileDialog1.FileName))
                pictureBox1.Image = image.Width > 1000 ? image.ResizeImage(1000, 1000) : new Bitmap(image);
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The code must parse as a long and a picture must be chosen; the title may be empty.
            if (!long.TryParse(txtCodeKol.Text.Trim(), out var codeKol) || pictureBox1.Image == null)
            {
                XtraMessageBox.Show("کد گروه اصلی و عکس را وارد کنید");
                return;
            }
            var kalaImage = new KalaImagePelnetix
            {
                Id = Guid.NewGuid(),
                Title = txtTitle.Text.Trim() == "" ? $"({codeKol})" : txtTitle.Text.Trim(),
                CodeKolId = codeKol,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image)
            };
            var repository = await MyDataRepository.Instance;
            // Any non-null result counts as a duplicate and nothing is saved.
            if (await repository.KalaImagePelnetixIsExistAsync(kalaImage) != null)
            {
                XtraMessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
                return;
            }
            await repository.SaveKalaImagePelnetixAsync(kalaImage);
            txtCodeKol.Text = txtTitle.Text = "";
            pictureBox1.Image = null;
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            var images = await (await MyDataRepository.Instance).GetKalaImageFasihsAsync();
            // Only Id, Title and CodeKolId are shown, so image bytes stay out of the grid; the
            // column names below depend on these property names.
            gridControl1.DataSource = images.Select(x => new { x.Id, x.Title, x.CodeKolId }).ToList();
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Title"].Width = 400;
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["CodeKolId"].Caption = "کد گروه اصلی";
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() == null) return;
            if (MessageBox.Show("برای حذف عکس مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The Id comes back from the hidden column as a value and is parsed from its string
            // form.
            var id = Guid.Parse(gridView1.GetFocusedRowCellValue("Id").ToString());
            await (await MyDataRepository.Instance).DeleteKalaImagePelnetixWithIdAsync(id);
            RefreshGrid();
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Only mouse events carry a location; the hit test then ignores double-clicks on
            // headers or empty space.
            if (!(e is DXMouseEventArgs ea)) return;
            var info = gridView1.CalcHitInfo(ea.Location);
            if (!info.InRow && !info.InRowCell) return;
            var id = Guid.Parse(gridView1.GetRowCellValue(info.RowHandle, "Id").ToString());
            var kalaImage = await (await MyDataRepository.Instance).GetKalaImagePelnetixAsync(id);
            new FrmShowImage(kalaImage.Title, kalaImage.ImageByte).ShowDialog();
        }
    }
}
