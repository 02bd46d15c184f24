/*
 * Lets the user attach one product picture to a primary group plus up to eleven chosen sub-group
 * properties, then stores it as a new KalaImage record. On Load the primary group row is read, and
 * its PRGSecondaryGroupOrder string decides which SubGroup code feeds each of the eleven select
 * buttons. Each select button queries the matching sub-groups and opens FrmSearch, whose
 * SelectComplete handler writes the pick into the matching _subGroup slot and label; each delete
 * button clears that slot. The picture comes from btnSelectImage or a click on the picture box,
 * and Save builds the record from the slots and the picture and hands it to the repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model;
using PrintEtiket.Repository;

namespace PrintEtiket.Bravirio
{
    public partial class FrmEditKalaImage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One connection per form instance, shared by LoadPrimaryGroup and every sub-group query.
        /// </summary>
        private readonly IDbConnection _db;
        /// <summary>
        /// Primary group code taken from the KalaImage passed to the constructor; it filters every
        /// query and is written into the saved record and its Title.
        /// </summary>
        private readonly short _prgId;
        /// <summary>
        /// Filled on Load; every select button reads its PRGSecondaryGroupOrder, so they rely on
        /// Load having run first.
        /// </summary>
        private PrimaryGroup _primaryGroup;
        /// <summary>
        /// Eleven slots, where index i belongs to label, btnSelect and btnDel number i+1; a null
        /// slot means no property is chosen for that row.
        /// </summary>
        private readonly SubGroup[] _subGroup = new SubGroup[11];

        /// <summary>
        /// Only PrgId is read from the given record; InitializeComponent runs first so the controls
        /// exist before any data is applied.
        /// </summary>
        public FrmEditKalaImage(KalaImage kalaImage)
        {
            _prgId = kalaImage.PrgId;
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
            InitData(kalaImage);
        }

        private void InitData(KalaImage kalaImage)
        {

        }

        private void LoadPrimaryGroup()
        {
            if (string.IsNullOrWhiteSpace(_prgId.ToString()))
            {
                MessageBox.Show(@"کد گروه اصلی تعریف نشده است!");
                Close();
                return;
            }


            // Only the three columns this form uses are read, and FirstOrDefault keeps the first
            // matching row.
            var qry = $"Select PRGCode,PRGDesc,PRGSecondaryGroupOrder From PrimaryGroup where PRGCode = {_prgId} ";
            _primaryGroup = _db.Query<PrimaryGroup>(qry).FirstOrDefault();
        }

        /// <summary>
        /// Lets the user pick an image file and shows a JPEG-encoded copy of it in the picture box.
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            using (Bitmap img = new Bitmap(openFileDialog1.FileName))
            {
                // Images wider than 1000 pixels go through ResizeImage with a 1000 by 1000 bound
                // before display; narrower ones keep their size.
                if (img.Width > 1000)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // Both branches re-encode as JPEG and rebuild an image from the bytes, so
                        // the picture box never holds img, which the outer using disposes on exit.
                        img.ResizeImage(1000, 1000).Save(stream, ImageFormat.Jpeg);
                        pictureBox1.Image = stream.ToArray().ByteToImage();
                    }

                }
                else
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        img.Save(stream, ImageFormat.Jpeg);
                        pictureBox1.Image = stream.ToArray().ByteToImage();
                    }
                }
                    

            }
        }


        /// <summary>
        /// Slot 1 takes element 1 of the split order string, just as GetSubGroups does for slots 2
        /// to 11; a string without ';' is used whole.
        /// </summary>
        private void btnSelect1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_primaryGroup.PRGSecondaryGroupOrder))
                return;

            // A string that contains ';' splits into at least two parts, so index 1 always exists
            // here.
            var id = _primaryGroup.PRGSecondaryGroupOrder.Contains(";") ? _primaryGroup.PRGSecondaryGroupOrder.Split(';')[1] : _primaryGroup.PRGSecondaryGroupOrder;

            string qry = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @id and PRGCode = @prgId ";
            var subGroups = _db.Query<SubGroup>(qry, new { id, prgId = _prgId });

            var fSearch = new FrmSearch(subGroups.ToList());
            try
            {
                // The handler is attached before ShowDialog because the pick arrives through the
                // event while the dialog is modal.
                fSearch.SelectComplete += SearchOnSelectComplete;
                fSearch.ShowDialog();

            }
            finally
            {
                fSearch?.Dispose();
            }

        }


        /// <summary>
        /// Returns the sub-groups for the code at position splitNumber in PRGSecondaryGroupOrder,
        /// or null when there is no such code. For "5;7;9", splitNumber 2 gives code "9", while
        /// splitNumber 3 finds only three parts and returns null; element 0 is never read.
        /// </summary>
        private List<SubGroup> GetSubGroups(int splitNumber)
        {
            if (string.IsNullOrWhiteSpace(_primaryGroup.PRGSecondaryGroupOrder))
                return null;

            string id = "";
            // Without a separator the whole string is the code, so every slot queries the same
            // sub-group code.
            if (!_primaryGroup.PRGSecondaryGroupOrder.Contains(";"))
                id = _primaryGroup.PRGSecondaryGroupOrder;
            else
            {
                var str = _primaryGroup.PRGSecondaryGroupOrder.Split(';');
                // A slot number past the last part leaves id empty, which the next check turns
                // into a null result.
                if (str.Length > splitNumber)
                    id = str[splitNumber];
            }


            if (string.IsNullOrWhiteSpace(id))
                return null;

            var qry2 = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @id and PRGCode = @prgId ";
            // Both SGCode and PRGCode must match, so only sub-groups of the current primary group
            // are offered.
            var subGroups2 = _db.Query<SubGroup>(qry2, new { id, prgId = _prgId }).ToList();
            return subGroups2;
        }
        /// <summary>
        /// Stores the pick for slot 1 and shows its description; the other SearchNOnSelectComplete
        /// handlers do the same for slots 2 to 11.
        /// </summary>
        private void SearchOnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[0] = e;
            label1.Text = e.SBGDesc;
        }
        private void Search2OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[1] = e;
            label2.Text = e.SBGDesc;
        }
        private void Search3OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[2] = e;
            label3.Text = e.SBGDesc;
        }
        private void Search4OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[3] = e;
            label4.Text = e.SBGDesc;
        }
        private void Search5OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[4] = e;
            label5.Text = e.SBGDesc;
        }
        private void Search6OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[5] = e;
            label6.Text = e.SBGDesc;
        }
        private void Search7OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[6] = e;
            label7.Text = e.SBGDesc;
        }
        private void Search8OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[7] = e;
            label8.Text = e.SBGDesc;
        }
        private void Search9OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[8] = e;
            label9.Text = e.SBGDesc;
        }
        private void Search10OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[9] = e;
            label10.Text = e.SBGDesc;
        }
        private void Search11OnSelectComplete(object sender, SubGroup e)
        {
            _subGroup[10] = e;
            label11.Text = e.SBGDesc;
        }

        /// <summary>
        /// Load runs before the user can press any select button, so _primaryGroup is set by then.
        /// </summary>
        private void FrmNewKalaImage_Load(object sender, EventArgs e)
        {
            LoadPrimaryGroup();
        }

        /// <summary>
        /// Second way to choose a picture: the file is shown as loaded, without the width check or
        /// JPEG re-encoding done by btnSelectImage.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
        }

        /// <summary>
        /// Same flow as btnSelect3 to btnSelect11: a null list from GetSubGroups means this slot
        /// has no sub-group code, so no dialog opens; using disposes the dialog once it closes.
        /// </summary>
        private void btnSelect2_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(2);
            if (subGroups == null)
                return;

            using (var freport = new FrmSearch(subGroups))
            {
                freport.SelectComplete += Search2OnSelectComplete;
                freport.ShowDialog();
            }
        }

        private void btnSelect3_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(3);
            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search3OnSelectComplete;
                fSearch.ShowDialog();
            }

        }

        private void btnSelect4_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(4);

            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search4OnSelectComplete;
                fSearch.ShowDialog();
            }

        }

        private void btnSelect5_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(5);
            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search5OnSelectComplete;
                fSearch.ShowDialog();
            }

        }

        private void btnSelect6_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(6);
            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search6OnSelectComplete;
                fSearch.ShowDialog();
            }
        }

        private void btnSelect7_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(7);
            if (subGroups == null)
                return;

            using (var freport = new FrmSearch(subGroups))
            {
                freport.SelectComplete += Search7OnSelectComplete;
                freport.ShowDialog();
            }
        }

        private void btnSelect8_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(8);
            if (subGroups == null)
                return;

            using (var freport = new FrmSearch(subGroups))
            {
                freport.SelectComplete += Search8OnSelectComplete;
                freport.ShowDialog();
            }
        }

        private void btnSelect9_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(9);
            if (subGroups == null)
                return;

            using (var freport = new FrmSearch(subGroups))
            {
                freport.SelectComplete += Search9OnSelectComplete;
                freport.ShowDialog();
            }
        }

        private void btnSelect10_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(10);
            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search10OnSelectComplete;
                fSearch.ShowDialog();
            }
        }

        private void btnSelect11_Click(object sender, EventArgs e)
        {
            var subGroups = GetSubGroups(11);
            if (subGroups == null)
                return;

            using (var fSearch = new FrmSearch(subGroups))
            {
                fSearch.SelectComplete += Search11OnSelectComplete;
                fSearch.ShowDialog();
            }
        }

        /// <summary>
        /// Clearing a slot drops its description from the saved Title and leaves its PropId null;
        /// the other delete buttons do the same for their slots.
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            _subGroup[0] = null;
            label1.Text = "";
        }

        private void btnDel2_Click(object sender, EventArgs e)
        {
            _subGroup[1] = null;
            label2.Text = "";
        }

        private void btnDel3_Click(object sender, EventArgs e)
        {
            _subGroup[2] = null;
            label3.Text = "";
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
        /// Saves only when a picture is present and the user confirms; every save creates a record
        /// with a fresh Guid.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show(@"لطفا یک عکس انتخاب کنید!");
                return;
            }
            if (MessageBox.Show(@"برای ثبت مطمئن هستید؟", @"پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Title lists the filled slots in slot order, skipping empty ones: with _prgId 12 and
            // only slots 1 and 3 set to "Red" and "Large", it becomes "(12) / Red / Large".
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
            // MyDataRepository.Instance is itself awaited before the save call; the form closes
            // only when at least one row was written, otherwise it stays open with the user's
            // choices intact.
            var rowEfct = await (await MyDataRepository.Instance).SaveKalaImageAsync(kalaImage);
            if (rowEfct <= 0)
            {
                return;
            }
            Close();
        }
        /// <summary>
        /// Maps the chosen file's extension to an ImageFormat, falling back to PNG for anything not
        /// listed.
        /// </summary>
        private ImageFormat GetImageFormat()
        {
            FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
            // To retrieve the extension we can use the extension property
            string fileExtension = fileInfo.Extension;
            // The extension is lowercased and its dot removed, so ".JPG" becomes "jpg" and maps to
            // Jpeg, while ".tif" reaches the default and gives Png.
            switch (fileExtension.ToLower().TrimStart('.'))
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
