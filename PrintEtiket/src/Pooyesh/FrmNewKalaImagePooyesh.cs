/*
 * Builds a dialog that reads three code lists directly from SQL Server through Dapper and binds
 * each one to a lookup. The user picks one entry from each list and clicks the picture to choose
 * an image file. btnSave_Click then turns the three picks into one KalaImagePooyesh record: their
 * Code values become the Id fields and their Fdesc texts are joined into the title. The record is
 * saved through MyDataRepository only after its existence check returns null. The form closes only
 * when the save reports a positive count.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.Pooyesh;
using PrintEtiket.Repository;

namespace PrintEtiket.Pooyesh
{
    /// <summary>
    /// Saves one product image for a location, quality and status, picked from the software's
    /// Mogheyat, Keyfiat and Vaziat lists.
    /// </summary>
    public class FrmNewKalaImagePooyesh : XtraForm
    {
        private readonly LookUpEdit cboMogheyat = new LookUpEdit();
        private readonly LookUpEdit cboKeyfiat = new LookUpEdit();
        private readonly LookUpEdit cboVaziat = new LookUpEdit();
        /// <summary>
        /// Zoom keeps the image's aspect ratio, and clicking the picture opens the file picker.
        /// </summary>
        private readonly PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "ثبت", Dock = DockStyle.Right };
        private readonly SimpleButton btnCancle = new SimpleButton { Text = "انصراف", Dock = DockStyle.Left };

        public FrmNewKalaImagePooyesh()
        {
            // With two columns, each Add call puts its label in column 0 and its editor in column
            // 1, so the three calls fill three rows.
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 90, ColumnCount = 2 };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            // The connection lives only for the three lookup queries and is disposed before the
            // form is shown.
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                // Each list is turned into a List before the using block ends, so binding never
                // touches the disposed connection.
                Add(top, "موقعیت", cboMogheyat, db.Query<Mogheyat>("Select Code, Fdesc From Mogheyat Order By Code").ToList());
                Add(top, "کیفیت", cboKeyfiat, db.Query<Keyfiat>("Select Code, Fdesc From Keyfiat Order By Code").ToList());
                Add(top, "وضعیت", cboVaziat, db.Query<Vaziat>("Select Code, Fdesc From Vaziat Order By Code").ToList());
            }
            bottom.Controls.AddRange(new Control[] { btnSave, btnCancle });
            btnSave.Click += btnSave_Click;
            btnCancle.Click += (s, e) => Close();
            pictureBox1.Click += pictureBox1_Click;
            // Adding the Fill picture first lets the bottom and top panels take their edges before
            // the picture fills the rest.
            Controls.Add(pictureBox1);
            Controls.Add(bottom);
            Controls.Add(top);
            ClientSize = new Size(500, 500);
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ثبت تصویر محصول";
        }

        /// <summary>
        /// Display and value members are named after PooyeshKalaProperty, so every list type must
        /// expose Fdesc and Code; btnSave_Click also accepts a pick only when its row is a
        /// PooyeshKalaProperty.
        /// </summary>
        private static void Add(TableLayoutPanel panel, string caption, LookUpEdit edit, object list)
        {
            edit.Properties.DataSource = list;
            edit.Properties.DisplayMember = nameof(PooyeshKalaProperty.Fdesc);
            edit.Properties.ValueMember = nameof(PooyeshKalaProperty.Code);
            edit.Dock = DockStyle.Fill;
            panel.Controls.Add(new Label { Text = caption, AutoSize = true });
            panel.Controls.Add(edit);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The file-backed bitmap is disposed right after a copy is made, so the PictureBox
            // holds an independent image; only width is checked, so a 2400×1600 file goes through
            // ResizeImage(…, 1000, 1000), while a 900×3000 one is copied unchanged.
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
            // GetSelectedDataRow gives no row when nothing is picked, so the type test fails and
            // the save stops.
            if (!(cboMogheyat.GetSelectedDataRow() is PooyeshKalaProperty mogheyat) || !(cboKeyfiat.GetSelectedDataRow() is PooyeshKalaProperty keyfiat)
                || !(cboVaziat.GetSelectedDataRow() is PooyeshKalaProperty vaziat))
            {
                MessageBox.Show("موقعیت، کیفیت یا وضعیت مشخص نشده!");
                return;
            }
            if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // For picks with descriptions A, B and C the title becomes "A / B / C"; each Code is
            // cast to short for the Id fields.
            var kalaImage = new KalaImagePooyesh
            {
                Id = Guid.NewGuid(),
                Title = mogheyat.Fdesc + " / " + keyfiat.Fdesc + " / " + vaziat.Fdesc,
                MogheyatId = (short)mogheyat.Code,
                KeyfiatId = (short)keyfiat.Code,
                VaziatId = (short)vaziat.Code,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image),
            };
            var repository = await MyDataRepository.Instance;
            // Any non-null result from the existence check counts as a duplicate, and nothing is
            // written.
            if (await repository.KalaImagePooyeshIsExistAsync(kalaImage) != null)
            {
                MessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
                return;
            }
            // When the save returns zero the form stays open, so the user can try again.
            if (await repository.SaveKalaImagePooyeshAsync(kalaImage) > 0)
                Close();
        }
    }
}
