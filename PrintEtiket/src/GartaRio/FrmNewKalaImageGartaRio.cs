/*
 * A dialog that registers one product image, with an optional map code and an optional colour
 * code. Each code list is queried with Dapper on the form's SqlConnection, turned into BaseProp
 * items and passed to FrmSearchGartaRio. Its SelectComplete event stores the pick in _map or
 * _color and shows the title, and the small delete buttons clear the pick again. Saving requires
 * an image in pictureBox1. It builds a KalaImageGartaRio with a new Guid, a title joined from the
 * picks, the trimmed codes and the image bytes, and saves it through MyDataRepository. The dialog
 * closes only when the save returns a positive result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.GartaRio;
using PrintEtiket.Repository;

namespace PrintEtiket.GartaRio
{
    public partial class FrmNewKalaImageGartaRio : XtraForm
    {
        private readonly IDbConnection _db;
        public FrmNewKalaImageGartaRio()
        {
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
        }
        /// <summary>
        /// A null value means nothing is picked. On save, that code is stored as "" and left out of
        /// the title.
        /// </summary>
        BaseProp _map;
        BaseProp _color;

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // The file bitmap is disposed when this block ends. The picture box therefore gets a
            // new image rebuilt from JPEG bytes rather than the bitmap itself. Only the width is
            // checked: a 2400-wide image goes through ResizeImage with 1000 and 1000, while an
            // 800-wide image is only re-encoded as JPEG.
            using (var img = new Bitmap(openFileDialog1.FileName))
            {
                if (img.Width > 1000)
                {
                    using (var ms = new MemoryStream())
                    {
                        var myBitmap = AppUtility.ResizeImage(img, 1000, 1000);
                        myBitmap.Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
                else
                {
                    using (var ms = new MemoryStream())
                    {
                        img.Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
            }
        }

        private void btnSelect1_Click(object sender, EventArgs e)
        {

            string query = @"SELECT [charCode],[Title] FROM [dbo].[View_MapCodeEtiket]";
            var listMap = _db.Query<Map>(query).Select(x => new BaseProp()
            {
                Title = x.Title,
                charCode = x.charCode
            }).ToList();
            // The handler runs while the search dialog is open, and the dialog is disposed once
            // ShowDialog returns.
            using (var search = new FrmSearchGartaRio(listMap))
            {
                search.SelectComplete += SearchOnSelectComplete;
                search.ShowDialog();
            }
        }

        private void SearchOnSelectComplete(object sender, BaseProp e)
        {
            _map = e;
            label1.Text = e.Title;
        }
        private void Search2OnSelectComplete(object sender, BaseProp e)
        {
            _color = e;
            label2.Text = e.Title;
        }

        private void FrmNewKalaImage_Load(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // Unlike the select button, this path shows the file's bitmap as is, with no resizing
            // or JPEG re-encoding.
            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
        }

        private void btnSelect2_Click(object sender, EventArgs e)
        {
            string query = @"SELECT [charCode],[Title],[comment] FROM [dbo].[View_BGColorEtiket]";
            // The comment column is fetched but not carried into the BaseProp list.
            var listColor = _db.Query<PrintEtiket.Model.GartaRio.Color>(query).
                Select(x => new BaseProp()
                {
                    charCode = x.charCode,
                    Title = x.Title,
                }).ToList();
            using (var search = new FrmSearchGartaRio(listColor))
            {
                search.SelectComplete += Search2OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnDel1_Click(object sender, EventArgs e)
        {
            _map = null;
            label1.Text = "";
        }

        private void btnDel2_Click(object sender, EventArgs e)
        {
            _color = null;
            label2.Text = "";
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show("لطفا یک عکس انتخاب کنید!");
                return;
            }
            if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var kalaImage = new KalaImageGartaRio()
            {
                Id = Guid.NewGuid(),
                Title = GetJoinFdesc(_map, _color),
                MapID = _map?.charCode.Trim() ?? "",
                ColorID = _color?.charCode.Trim() ?? "",
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image),
            };
            var repository = await MyDataRepository.Instance;
            var result = await repository.SaveKalaImageGartaRioAsync(kalaImage);
            // A non-positive result keeps the dialog open without any message.
            if (result <= 0)
                return;
            Close();
        }

        /// <summary>
        /// Each picked title is followed by " / ". A map "A" with a colour "B" gives "A / B / ",
        /// only a map gives "A / ", and no picks give "".
        /// </summary>
        private string GetJoinFdesc(BaseProp map, BaseProp color)
        {
            var result = "";
            if (map != null)
            {
                result += map.Title + " / ";
            }

            if (color != null)
            {
                result += color.Title + " / ";
            }
            return result;
        }

        /// <summary>
        /// The extension is compared in lower case, and it includes the dot. For example,
        /// "photo.JPG" gives ".jpg" and maps to Jpeg, while any unlisted extension falls back to
        /// Png.
        /// </summary>
        private ImageFormat GetImageFormat()
        {
            FileInfo fi = new FileInfo(openFileDialog1.FileName);
            switch (fi.Extension.ToLower())
            {
                case ".jpg":
                    return ImageFormat.Jpeg;
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".gif":
                    return ImageFormat.Gif;
                case ".bmp":
                    return ImageFormat.Bmp;
                default:
                    return ImageFormat.Png;
            }
        }
    }
}
