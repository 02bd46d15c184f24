/*
 * Lets the user pick one product image and up to ten property values, then saves them together as
 * one record. An image comes either from btnSelectImage_Click, which re-encodes it as JPEG and
 * shrinks anything wider than 1000 pixels, or from clicking the picture box, which loads the file
 * unchanged. Each of the ten slots keeps its chosen BrilavioKalaProperty in a _moshN field. A slot
 * is filled through a modal search form and cleared by its delete button. btnSave_Click reads
 * those fields and the picture box. It needs an image and a Yes answer, builds the record, and
 * closes the form only when the repository reports a positive result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model.Brilavio;
using PrintEtiket.Repository;

namespace PrintEtiket.Brilavio
{
    public partial class FrmNewKalaImageBrilavio : DevExpress.XtraEditors.XtraForm
    {
        public FrmNewKalaImageBrilavio()
        {
            InitializeComponent();
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // A cancelled dialog returns earlier and keeps the current picture. Only width is
            // tested, so a tall, narrow file takes the else branch. For example, width 1200 is
            // resized, while width 1000 is not, because the test is strictly greater.
            using (var image = new Bitmap(openFileDialog1.FileName))
            {
                if (image.Width > 1000)
                {
                    using (var myDefaultImage = new MemoryStream())
                    {
                        // The resized bitmap is saved as JPEG into the stream and decoded again by
                        // ByteToImage. The picture box therefore gets a new image built from
                        // bytes, not `image` itself, which the enclosing using block disposes.
                        var resize = AppUtility.ResizeImage(image, 1000, 1000);
                        resize.Save(myDefaultImage, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(myDefaultImage.ToArray());
                    }
                }
                else
                {
                    // Smaller images still go through a JPEG round trip, so both branches give the
                    // picture box an image decoded from JPEG bytes.
                    using (var myDefaultImage = new MemoryStream())
                    {
                        image.Save(myDefaultImage, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(myDefaultImage.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// This path skips both the width check and the JPEG re-encoding. The bitmap is built
        /// straight from the chosen file and is what ImageToByteArray later converts on save.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This runs as async void on the UI thread. The form stays usable while the repository
        /// call is awaited.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Without an image the user gets a message and nothing is saved. The slots may all be
            // empty, though.
            if (pictureBox1.Image == null)
            {
                MessageBox.Show(@"لطفا یک عکس انتخاب کنید!");
                return;
            }

            if (MessageBox.Show(@"برای ثبت مطمئن هستید؟", @"پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Each save gets a fresh Guid, so saving the same selection twice creates two records.
            // An empty slot stores code 0 and adds nothing to Title.
            var kalaImage = new KalaImageBrilavio
            {
                Id = Guid.NewGuid(),
                Title = GetJoinFdesc(),
                Mosh1Code = _mosh1?.Code ?? 0,
                Mosh2Code = _mosh2?.Code ?? 0,
                Mosh3Code = _mosh3?.Code ?? 0,
                Mosh4Code = _mosh4?.Code ?? 0,
                Mosh5Code = _mosh5?.Code ?? 0,
                Mosh6Code = _mosh6?.Code ?? 0,
                Mosh7Code = _mosh7?.Code ?? 0,
                Mosh8Code = _mosh8?.Code ?? 0,
                Mosh9Code = _mosh9?.Code ?? 0,
                Mosh10Code = _mosh10?.Code ?? 0,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image)
            };

            // The repository instance is itself awaited before the save call. A result of zero or
            // less leaves the form open with the current selections, and no message is shown here.
            var r = await (await MyDataRepository.Instance).SaveKalaImageBrilavioAsync(kalaImage);
            if (r <= 0) return;
            Close();
        }

        /// <summary>
        /// Builds the title by walking slots 1 to 10 in fixed order and appending each filled
        /// slot's Onvan followed by " / ". For example, if only slots 1 and 3 hold "A" and "C", the
        /// result is "A / C / ", with the trailing separator kept. If no slot is filled, it returns
        /// "".
        /// </summary>
        private string GetJoinFdesc()
        {
            var join = "";
            if (_mosh1 != null)
                join += _mosh1.Onvan + " / ";

            if (_mosh2 != null)
                join += _mosh2.Onvan + " / ";

            if (_mosh3 != null)
                join += _mosh3.Onvan + " / ";

            if (_mosh4 != null)
                join += _mosh4.Onvan + " / ";

            if (_mosh5 != null)
                join += _mosh5.Onvan + " / ";

            if (_mosh6 != null)
                join += _mosh6.Onvan + " / ";

            if (_mosh7 != null)
                join += _mosh7.Onvan + " / ";

            if (_mosh8 != null)
                join += _mosh8.Onvan + " / ";

            if (_mosh9 != null)
                join += _mosh9.Onvan + " / ";

            if (_mosh10 != null)
                join += _mosh10.Onvan + " / ";

            return join;
        }

        /// <summary>
        /// Clearing sets the field to null, so on save this slot writes code 0 and is left out of
        /// the title. The label is emptied rather than restored to its designer text.
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            _mosh1 = null;
            label1.Text = "";
        }

        private void btnDel2_Click(object sender, EventArgs e)
        {
            _mosh2 = null;
            label2.Text = "";
        }

        private void btnDel3_Click(object sender, EventArgs e)
        {
            _mosh3 = null;
            label3.Text = "";
        }

        private void btnDel4_Click(object sender, EventArgs e)
        {
            _mosh4 = null;
            label4.Text = "";
        }

        private void btnDel5_Click(object sender, EventArgs e)
        {
            _mosh5 = null;
            label5.Text = "";
        }

        private void btnDel6_Click(object sender, EventArgs e)
        {
            _mosh6 = null;
            label6.Text = "";
        }

        private void btnDel7_Click(object sender, EventArgs e)
        {
            _mosh7 = null;
            label7.Text = "";
        }

        private void btnDel8_Click(object sender, EventArgs e)
        {
            _mosh8 = null;
            label8.Text = "";
        }

        private void btnDel9_Click(object sender, EventArgs e)
        {
            _mosh9 = null;
            label9.Text = "";
        }

        private void btnDel10_Click(object sender, EventArgs e)
        {
            _mosh10 = null;
            label10.Text = "";
        }

        /// <summary>
        /// Each select button opens the search for its own list type and fills only its own slot. A
        /// payload that is not an BrilavioKalaProperty is ignored, so the earlier choice stays. The
        /// handler is attached before the modal ShowDialog so it is in place when the search
        /// reports a result.
        /// </summary>
        private void btnSelect1_Click(object sender, EventArgs e)
        {
            // Slot 1 searches Mosh1List. The result lands in _mosh1 and label1.
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh1List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh1 = property;
                label1.Text = property.Onvan;
            };
            // ShowDialog blocks until the search form closes, so any selection made in it is
            // applied before this handler returns.
            frm.ShowDialog();
        }

        /// <summary>
        /// Same pattern as slot 1, with Mosh2List, _mosh2 and label2. Slots 3 to 10 repeat it with
        /// their own list type, field and label, so a new slot needs all four parts kept in step.
        /// </summary>
        private void btnSelect2_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh2List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh2 = property;
                label2.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect3_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh3List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh3 = property;
                label3.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect4_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh4List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh4 = property;
                label4.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect5_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh5List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh5 = property;
                label5.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect6_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh6List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh6 = property;
                label6.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect7_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh7List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh7 = property;
                label7.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect8_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh8List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh8 = property;
                label8.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        private void btnSelect9_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh9List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh9 = property;
                label9.Text = property.Onvan;
            };
            frm.ShowDialog();
        }

        /// <summary>
        /// The tenth slot feeds Mosh10Code and is the last segment GetJoinFdesc appends.
        /// </summary>
        private void btnSelect10_Click(object sender, EventArgs e)
        {
            var frm = new FrmSearchBrilavio(BrilavioEnums.SearchType.Mosh10List, null);
            frm.SearchCompleted += (_, o1) =>
            {
                if (!(o1 is BrilavioKalaProperty property)) return;
                _mosh10 = property;
                label10.Text = property.Onvan;
            };
            frm.ShowDialog();
        }



        /// <summary>
        /// Null means the slot is empty. These fields are written only by the select and delete
        /// handlers and are read by btnSave_Click and GetJoinFdesc. Declaration order has no
        /// effect, since the title order comes from GetJoinFdesc.
        /// </summary>
        private BrilavioKalaProperty _mosh1;
        private BrilavioKalaProperty _mosh10;
        private BrilavioKalaProperty _mosh2;
        private BrilavioKalaProperty _mosh3;
        private BrilavioKalaProperty _mosh4;
        private BrilavioKalaProperty _mosh5;
        private BrilavioKalaProperty _mosh6;
        private BrilavioKalaProperty _mosh7;
        private BrilavioKalaProperty _mosh8;
        private BrilavioKalaProperty _mosh9;
    }
}
