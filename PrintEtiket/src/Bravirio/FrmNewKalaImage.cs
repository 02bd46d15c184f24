/*
 * Builds one image record for a primary group, tagged with up to eleven sub-group choices, and
 * saves it. The constructor parses the group code, creates the connection and reads the
 * compression flag. Load then fetches that group's secondary groups in SGOrder order and renames
 * the first select buttons after them. Select button k fetches the sub-groups of secondary group k
 * and opens FrmSearch; its SelectComplete handler stores the pick in _subGroup[k-1] and shows it
 * in label k, while delete button k clears both. Save turns the picture and the eleven slots into
 * a KalaImage and writes it through the repository unless a duplicate exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.Model;
using PrintEtiket.Repository;

namespace PrintEtiket.Bravirio
{
    public partial class FrmNewKalaImage : XtraForm
    {
        /// <summary>
        /// One SqlConnection created per form and shared by every Dapper query here; Dapper opens a
        /// closed connection for the call and closes it again.
        /// </summary>
        private readonly IDbConnection _db;
        /// <summary>
        /// Primary group code, used both as the PRGCode query parameter and as the leading "(code)"
        /// part of the saved title.
        /// </summary>
        private readonly short         _prgId;
        /// <summary>
        /// Stays null until Load runs LoadPrimaryGroup, so the select handlers, which read Count,
        /// rely on Load having happened first.
        /// </summary>
        private List<SecondaryGroup>   _secondaryGroups;
        /// <summary>
        /// Eleven fixed slots: index i holds the choice made through btnSelect(i+1) and is saved as
        /// Prop(i+1)Id; null means nothing chosen for that slot.
        /// </summary>
        private readonly SubGroup[]    _subGroup = new SubGroup[11];
        private bool _isCompress = true;
        public FrmNewKalaImage(string prgCode)
        {
            // short.Parse throws before any control is built if prgCode is not a number in the
            // range -32768..32767.
            _prgId = short.Parse(prgCode);
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
            // Read from the "Public" section, key "IsCompressImage", falling back to true when
            // absent.
            _isCompress = AppUtility.GetIniVal<bool>("Public", "IsCompressImage", true);
        }

        private void LoadPrimaryGroup()
        {
            if (string.IsNullOrWhiteSpace(_prgId.ToString()))
            {
                MessageBox.Show("کد گروه اصلی تعریف نشده است!");
                Close();
                return;
            }

            // The SGOrder ordering fixes which secondary group belongs to which button, and
            // therefore to which Prop slot it is saved in.
            const string query = @"select * From SecondaryGroup where PRGCode = @PRGCode order by SecondaryGroup.SGOrder ";
            _secondaryGroups = _db.Query<SecondaryGroup>(query, new { PRGCode = _prgId }).ToList();
            // Button names are 1-based, so group i-1 titles btnSelect{i}. With 3 groups, only
            // btnSelect1..3 are renamed and the rest keep their designer text; a 12th group finds
            // no btnSelect12 and is skipped.
            for (var i = 1; i <= _secondaryGroups.Count; i++)
            {
                // The searchAll flag true makes Find look into nested containers as well, matching
                // on the control Name.
                var pnMaxChLimit = Controls.Find(string.Format("btnSelect{0}", i), true).FirstOrDefault() as SimpleButton;
                if (pnMaxChLimit != null)
                    pnMaxChLimit.Text = _secondaryGroups[i - 1].SGDesc;
            }
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            // The source Bitmap lives only inside the using block; the picture box gets a fresh
            // image decoded from in-memory JPEG bytes instead.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            using (var image = new Bitmap(openFileDialog1.FileName))
            {
                // Only wider images are shrunk. For example, with compression on, a
                // 2400-pixel-wide photo goes through ResizeImage(image, 1000, 1000), while one
                // exactly 1000 wide takes the else branch.
                if (_isCompress && image.Width > 1000)
                {
                    using (var ms = new MemoryStream())
                    {
                        AppUtility.ResizeImage(image, 1000, 1000).Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
                else
                {
                    using (var ms = new MemoryStream())
                    {
                        // Even without resizing the image is re-encoded as JPEG, so a chosen GIF
                        // or BMP ends up in the picture box as JPEG data.
                        image.Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
            }
        }

        private void btnSelect1_Click(object sender, EventArgs e)
        {
            // Returns silently when no secondary group exists; unlike buttons 2..11, this one runs
            // its query inline instead of through GetSubGroups.
            if (_secondaryGroups.Count < 1) return;
            try
            {
                const string querySubGroup = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @SGCode and PRGCode = @PRGCode ";
                var groups = _db.Query<SubGroup>(querySubGroup, new { SGCode = _secondaryGroups[0].SGCode, PRGCode = _prgId }).ToList();
                using (var search = new FrmSearch((List<SubGroup>)groups))
                {
                    // The handler must be attached before the modal ShowDialog, since the
                    // selection is raised while the dialog is open; the using block disposes the
                    // dialog afterwards.
                    search.SelectComplete += SearchOnSelectComplete;
                    search.ShowDialog();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// splitNumber is 1-based, like the button numbers. It returns null when there are fewer
        /// secondary groups (with 4 groups, GetSubGroups(6) returns null and button 6 does nothing)
        /// or after showing the message of a failed query.
        /// </summary>
        private List<SubGroup> GetSubGroups(int splitNumber)
        {
            if (_secondaryGroups.Count < splitNumber) return null;
            try
            {
                const string querySubGroup = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @SGCode and PRGCode = @PRGCode ";
                var groups = _db.Query<SubGroup>(querySubGroup, new { SGCode = _secondaryGroups[splitNumber - 1].SGCode, PRGCode = _prgId }).ToList();
                return (List<SubGroup>)groups;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Each SelectComplete handler is bound to one slot: handler k writes _subGroup[k-1] and
        /// label k, replacing any earlier choice.
        /// </summary>
        private void SearchOnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[0] = e;
            label1.Text  = e.SBGDesc;
        }

        private void Search2OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[1] = e;
            label2.Text  = e.SBGDesc;
        }

        private void Search3OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[2] = e;
            label3.Text  = e.SBGDesc;
        }

        private void Search4OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[3] = e;
            label4.Text  = e.SBGDesc;
        }

        private void Search5OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[4] = e;
            label5.Text  = e.SBGDesc;
        }

        private void Search6OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[5] = e;
            label6.Text = e.SBGDesc;
        }

        private void Search7OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[6] = e;
            label7.Text  = e.SBGDesc;
        }

        private void Search8OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[7] = e;
            label8.Text  = e.SBGDesc;
        }

        private void Search9OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[8] = e;
            label9.Text  = e.SBGDesc;
        }

        private void Search10OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[9] = e;
            label10.Text = e.SBGDesc;
        }

        private void Search11OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[10] = e;
            label11.Text  = e.SBGDesc;
        }

        /// <summary>
        /// Loading groups here rather than in the constructor means Close on the error path acts on
        /// an already created form.
        /// </summary>
        private void FrmNewKalaImage_Load(object sender, EventArgs e)
        {
            LoadPrimaryGroup();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // This path puts the file's bitmap straight into the box, skipping the resize and JPEG
            // re-encode done by btnSelectImage.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
        }

        private void btnSelect2_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(2);
            if (groups == null) return;
            // Buttons 2..11 share this shape and differ only in the index passed and the handler
            // attached.
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search2OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect3_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(3);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search3OnSelectComplete;
                search.ShowDialog();
            }

        }

        private void btnSelect4_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(4);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search4OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect5_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(5);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search5OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect6_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(6);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search6OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect7_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(7);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search7OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect8_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(8);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search8OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect9_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(9);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search9OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect10_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(10);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search10OnSelectComplete;
                search.ShowDialog();
            }
        }

        private void btnSelect11_Click(object sender, EventArgs e)
        {
            var groups = GetSubGroups(11);
            if (groups == null) return;
            using (var search = new FrmSearch(groups))
            {
                search.SelectComplete += Search11OnSelectComplete;
                search.ShowDialog();
            }
        }

        /// <summary>
        /// A cleared slot is left out of the title and saved as a null Prop1Id, the same as never
        /// choosing one.
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            _subGroup[0] = null;
            label1.Text  = "";
        }

        private void btnDel2_Click(object sender, EventArgs e)
        {
            _subGroup[1] = null;
            label2.Text  = "";
        }

        private void btnDel3_Click(object sender, EventArgs e)
        {
            _subGroup[2] = null;
            label3.Text  = "";
        }

        private void btnDel4_Click(object sender, EventArgs e)
        {
            _subGroup[3] = null;
            label4.Text = "";
        }

        private void btnDel5_Click(object sender, EventArgs e)
        {
            _subGroup[4] = null;
            label5.Text = "";
        }

        private void btnDel6_Click(object sender, EventArgs e)
        {
            _subGroup[5] = null;
            label6.Text = "";
        }

        private void btnDel7_Click(object sender, EventArgs e)
        {
            _subGroup[6] = null;
            label7.Text = "";
        }

        private void btnDel8_Click(object sender, EventArgs e)
        {
            _subGroup[7] = null;
            label8.Text = "";
        }

        private void btnDel9_Click(object sender, EventArgs e)
        {
            _subGroup[8] = null;
            label9.Text = "";
        }

        private void btnDel10_Click(object sender, EventArgs e)
        {
            _subGroup[9] = null;
            label10.Text = "";
        }

        private void btnDel11_Click(object sender, EventArgs e)
        {
            _subGroup[10] = null;
            label11.Text = "";
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// async void because it is an event handler; the awaits let the repository calls run
        /// without blocking the UI thread.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show("لطفا یک عکس انتخاب کنید!");
                return;
            }

            // Any answer other than Yes, including closing the box, cancels the save.
            var dr = MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes) return;

            // The title skips empty slots so no gaps appear. For example, with _prgId 12 and only
            // slots 0 and 2 set to "Red" and "Large", it becomes "(12) / Red / Large"; with no
            // choices it is "(12) / ".
            var kalaImage = new KalaImage
            {
                Id = Guid.NewGuid(),
                Title = $"({_prgId}) / " + string.Join(" / ", _subGroup.Where(x => x != null).Select(x => x.SBGDesc)),
                PrgId = _prgId,
                Prop1Id = _subGroup[0]?.SBGCode,
                Prop2Id = _subGroup[1]?.SBGCode,
                Prop3Id = _subGroup[2]?.SBGCode,
                Prop4Id = _subGroup[3]?.SBGCode,
                Prop5Id = _subGroup[4]?.SBGCode,
                Prop6Id = _subGroup[5]?.SBGCode,
                Prop7Id = _subGroup[6]?.SBGCode,
                Prop8Id = _subGroup[7]?.SBGCode,
                Prop9Id = _subGroup[8]?.SBGCode,
                Prop10Id = _subGroup[9]?.SBGCode,
                Prop11Id = _subGroup[10]?.SBGCode,
                ImageByte = AppUtility.ImageToByteArray(pictureBox1.Image)
            };
            // Instance is awaited, so the repository object is obtained asynchronously before use.
            var database = await MyDataRepository.Instance;
            // A non-null result from the existence check stops the save with the duplicate message
            // and keeps the form open for edits.
            if (await database.KalaImageIsExistAsync(kalaImage) != null)
            {
                MessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
                return;
            }
            var res = await database.SaveKalaImageAsync(kalaImage);
            // A result of zero or less leaves the form open without a message; only a positive
            // count closes it.
            if (res <= 0)
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// Maps the extension of the last chosen file to a format, ignoring case. For example,
        /// "Photo.JPG" gives "jpg" and so Jpeg, while ".png", ".tif" or no extension all fall to
        /// the Png default.
        /// </summary>
        private ImageFormat GetImageFormat()
        {
            var fileInfo = new FileInfo(openFileDialog1.FileName);
            var ext      = fileInfo.Extension.TrimStart('.').ToLower();
            switch (ext)
            {
                case "jpg":
                    return ImageFormat.Jpeg;
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "gif":
                    return ImageFormat.Gif;
                case "bmp":
                    return ImageFormat.Bmp;
                default:
                    return ImageFormat.Png;
            }
        }
    }
}
