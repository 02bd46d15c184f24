/*
 * Collects one product image together with a design and a colour, and saves it through the
 * repository. The constructor loads the design and colour lists over a short-lived SqlConnection
 * with Dapper. After that only MyDataRepository is used. Clicking the picture box opens a file
 * dialog. Save checks the image, both selections and a confirmation, rejects a combination the
 * repository reports as existing, and closes the dialog once the save returns a positive count.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.RalleZo;
using PrintEtiket.Repository;

namespace PrintEtiket.RalleZo
{
    /// <summary>
    /// Saves one product image for a design and colour, picked from the software's LookUp rows of
    /// those groups (their Code is what a card's MapID and ColorID hold).
    /// </summary>
    public class FrmNewKalaImageRalleZo : XtraForm
    {
        /// <summary>LookUp.GroupCode of the carpet designs and of the colours.</summary>
        private const byte MapGroupCode = 9, ColorGroupCode = 8;
        private readonly LookUpEdit cboDesign = new LookUpEdit { Dock = DockStyle.Fill };
        private readonly LookUpEdit cboColor = new LookUpEdit { Dock = DockStyle.Fill };
        /// <summary>
        /// Zoom shows the whole picked image scaled inside the box.
        /// </summary>
        private readonly PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "ثبت", Dock = DockStyle.Right };
        private readonly SimpleButton btnCancle = new SimpleButton { Text = "انصراف", Dock = DockStyle.Left };

        public FrmNewKalaImageRalleZo()
        {
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 60, ColumnCount = 2 };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            // One query serves both lists; only @GroupCode changes, and rows come ordered by Code.
            const string query = "Select id, Code, GroupCode, Title, charCode, english From LookUp Where GroupCode = @GroupCode Order By Code";
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                // Each tuple adds a label and its editor; with two columns, design fills the first
                // row and colour the second.
                foreach (var (caption, edit, group) in new[] { ("طرح", cboDesign, MapGroupCode), ("رنگ", cboColor, ColorGroupCode) })
                {
                    // ToList materialises the rows before the connection is disposed at the end of
                    // the using block.
                    edit.Properties.DataSource = db.Query<LookUp>(query, new { GroupCode = group }).ToList();
                    edit.Properties.DisplayMember = nameof(LookUp.Title);
                    // ValueMember is Code, matching the DesignId and ColorId stored with the
                    // image.
                    edit.Properties.ValueMember = nameof(LookUp.Code);
                    top.Controls.Add(new Label { Text = caption, AutoSize = true });
                    top.Controls.Add(edit);
                }
            }
            bottom.Controls.AddRange(new Control[] { btnSave, btnCancle });
            btnSave.Click += btnSave_Click;
            // Cancel closes without saving anything.
            btnCancle.Click += (s, e) => Close();
            pictureBox1.Click += pictureBox1_Click;
            Controls.Add(pictureBox1);
            Controls.Add(bottom);
            // Fill-docked picture box is added first, so the bottom and top panels take their
            // edges and the picture gets the middle.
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
            // The file-backed bitmap is disposed when the using block ends, so the picture box
            // receives a separate image: the resized one, or a copy made by new Bitmap(img). Only
            // widths above 1000 go through ResizeImage(img, 1000, 1000); a 1000-pixel-wide image
            // is copied as is.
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
            // GetSelectedDataRow gives the LookUp row behind each editor, or null when nothing is
            // picked.
            if (!(cboDesign.GetSelectedDataRow() is LookUp design) || !(cboColor.GetSelectedDataRow() is LookUp color))
            {
                MessageBox.Show("طرح یا رنگ مشخص نشده!");
                return;
            }
            if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Example: design title "A" and colour title "B" give Title "A / B", with each Code
            // and title stored separately.
            var kalaImage = new KalaImageRalleZo
            {
                Id = Guid.NewGuid(),
                Title = design.Title + " / " + color.Title,
                DesignId = design.Code,
                ColorId = color.Code,
                DesignName = design.Title,
                ColorName = color.Title,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image),
            };
            var repository = await MyDataRepository.Instance;
            // A non-null result means the repository found a match; in that case the dialog stays
            // open and nothing is saved.
            if (await repository.KalaImageRalleZoIsExistAsync(kalaImage) != null)
            {
                MessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
                return;
            }
            // A count of zero leaves the dialog open with no message.
            if (await repository.SaveKalaImageRalleZoAsync(kalaImage) > 0)
                Close();
        }
    }
}
