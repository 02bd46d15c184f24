/*
 * Pairs one item picked from the HoshmandNovinGoods table with an image chosen from disk and
 * stores them as a KalaImageHoshmandNovin. The constructor reads the goods list once with Dapper
 * and binds it to a lookup editor. In that editor FLD_TIF_LFAC is the shown text and FLD_COD_LFAC
 * is the value. Clicking the picture box loads an image from a file. Saving needs both an image
 * and an item, asks for confirmation and rejects a duplicate through the repository. The form
 * closes only after a positive save result.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.HoshmandNovin;
using PrintEtiket.Repository;

namespace PrintEtiket.HoshmandNovin
{
    /// <summary>
    /// Saves one product image for an item picked from the software's goods (HoshmandNovinGoods).
    /// </summary>
    public class FrmNewKalaImageHoshmandNovin : XtraForm
    {
        private readonly LookUpEdit cboKala = new LookUpEdit { Dock = DockStyle.Fill };
        private readonly PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "ثبت", Dock = DockStyle.Right };
        private readonly SimpleButton btnCancle = new SimpleButton { Text = "انصراف", Dock = DockStyle.Left };

        public FrmNewKalaImageHoshmandNovin()
        {
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 30, ColumnCount = 2 };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            // The connection lives just for this query. ToList materialises the rows before the
            // connection is disposed, so the editor keeps its data.
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
                cboKala.Properties.DataSource = db.Query<HoshmandNovinGoods>("Select FLD_COD_LFAC, FLD_TIF_LFAC, FLD_CFS_BARCODE From HoshmandNovinGoods Order By FLD_COD_LFAC").ToList();
            cboKala.Properties.DisplayMember = nameof(HoshmandNovinGoods.FLD_TIF_LFAC);
            cboKala.Properties.ValueMember = nameof(HoshmandNovinGoods.FLD_COD_LFAC);
            top.Controls.Add(new Label { Text = "کالا", AutoSize = true });
            top.Controls.Add(cboKala);
            bottom.Controls.AddRange(new Control[] { btnSave, btnCancle });
            btnSave.Click += btnSave_Click;
            btnCancle.Click += (s, e) => Close();
            pictureBox1.Click += pictureBox1_Click;
            Controls.Add(pictureBox1);
            Controls.Add(bottom);
            Controls.Add(top);
            ClientSize = new Size(500, 500);
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ثبت تصویر محصول";
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The bitmap read from the file is disposed right away. The picture box keeps either a
            // copy or a resized image, so the file is not held open.
            using (var img = new Bitmap(openFileDialog1.FileName))
                pictureBox1.Image = img.Width > 1000 ? AppUtility.ResizeImage(img, 1000, 1000) : new Bitmap(img);
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show("لطفا یک عکس انتخاب کنید!");
                return;
            }
            // GetSelectedDataRow returns the bound HoshmandNovinGoods object itself, so the title,
            // code and barcode all come from one row.
            if (!(cboKala.GetSelectedDataRow() is HoshmandNovinGoods kala))
            {
                MessageBox.Show("کالا مشخص نشده!");
                return;
            }
            if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Each save attempt gets a fresh Guid as its Id.
            var kalaImage = new KalaImageHoshmandNovin
            {
                Id = Guid.NewGuid(),
                Title = kala.FLD_TIF_LFAC,
                KalaCode = kala.FLD_COD_LFAC,
                BarcodeKala = kala.FLD_CFS_BARCODE,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image),
            };
            var repository = await MyDataRepository.Instance;
            // A non-null result from the existence check means a matching record is already
            // stored. In that case the save is abandoned with a message.
            if (await repository.KalaImageHoshmandNovinIsExistAsync(kalaImage) != null)
            {
                MessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
                return;
            }
            // The form closes only when the save returns more than zero. Otherwise it stays open
            // with its inputs so the user can try again.
            if (await repository.SaveKalaImageHoshmandNovinAsync(kalaImage) > 0)
                Close();
        }
    }
}
