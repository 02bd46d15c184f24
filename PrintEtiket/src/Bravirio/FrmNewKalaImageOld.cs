/*
 * Lets the user pick one picture and up to eleven sub-group values for a primary group, then saves
 * them together as one KalaImage record. The form's Load event calls LoadPrimaryGroup, and every
 * Select button depends on the _primaryGroup it loads. Select button k takes segment k of the
 * group's semicolon-separated PRGSecondaryGroupOrder as a SGCode and shows the matching SubGroup
 * rows in FrmSearch. Its completion handler writes the choice into _subGroup[k-1] and label k, and
 * Del button k clears that slot. Save reads the picture box and the filled slots to build the
 * record.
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
    public partial class FrmNewKalaImageOld : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in the constructor and used by Dapper for every query on this form; nothing here
        /// opens or disposes it.
        /// </summary>
        private readonly IDbConnection _db;
        /// <summary>
        /// Slot i holds the choice for button and label i+1; a null slot means no value, and Save
        /// turns it into a null PropId and leaves it out of the title.
        /// </summary>
        private readonly SubGroup[] _subGroup = new SubGroup[11];
        private readonly Int16 _prgId;
        /// <summary>
        /// Stays null until Load runs, or if no PrimaryGroup row matches _prgId; in either case
        /// every Select button does nothing.
        /// </summary>
        private PrimaryGroup _primaryGroup;

        public FrmNewKalaImageOld(string prgCode)
        {
            // Int16.Parse throws on text that is not a whole number from -32768 to 32767, so the
            // form is never built for a bad code.
            _prgId = Int16.Parse(prgCode);

            InitializeComponent();

            _db = new SqlConnection(AppUtility.GetConnectionString());
        }


        /// <summary>
        /// Loads the primary group row once, when the form opens, so the Select buttons can read
        /// its PRGSecondaryGroupOrder.
        /// </summary>
        private void LoadPrimaryGroup()
        {
            if (string.IsNullOrWhiteSpace(_prgId.ToString()))
            {
                MessageBox.Show("کد گروه اصلی تعریف نشده است!");
                Close();
                return;
            }
            var sql = $"Select PRGCode,PRGDesc,PRGSecondaryGroupOrder From PrimaryGroup where PRGCode = {_prgId} ";
            // FirstOrDefault leaves _primaryGroup null when no row matches, and the Select
            // handlers guard against that with the null-conditional check.
            _primaryGroup = _db.Query<PrimaryGroup>(sql).FirstOrDefault();
        }


        /// <summary>
        /// Replaces the picture with a copy re-encoded as JPEG; the source Bitmap is disposed when
        /// the using block ends, so the copy is rebuilt from bytes.
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            using (var image = new Bitmap(openFileDialog1.FileName))
            {
                // Only the width is tested: a 3000×800 image is resized, while an 800×3000 image
                // is kept at full size.
                if (image.Width > 1000)
                {
                    using (var ms = new MemoryStream())
                    {
                        // The resized image is written as JPEG into memory and then decoded again,
                        // so the picture box gets an image made from the JPEG bytes rather than
                        // from the file.
                        AppUtility.ResizeImage(image, 1000, 1000).Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
                else
                {
                    using (var ms = new MemoryStream())
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                        pictureBox1.Image = AppUtility.ByteToImage(ms.ToArray());
                    }
                }
            }
        }
        /// <summary>
        /// Slot 1 reads segment index 1 directly instead of going through GetSubGroups(1), but it
        /// takes the same path.
        /// </summary>
        private void btnSelect1_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrWhiteSpace(_primaryGroup?.PRGSecondaryGroupOrder))
                return;

            // When the text contains ';', Split always returns at least two parts, so index 1
            // always exists; for "x;" it is empty and the TryParse below returns.
            var splt = _primaryGroup.PRGSecondaryGroupOrder.Contains(";") ? _primaryGroup.PRGSecondaryGroupOrder.Split(';')[1] : _primaryGroup.PRGSecondaryGroupOrder;

            if (!int.TryParse(splt, out var sgCode))
                return;

            var sql = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @SGCode and PRGCode = @PRGCode ";
            // The cast relies on Dapper's default buffered Query returning a List; the handler
            // stores the chosen row in slot 0.
            using (var form = new FrmSearch((List<SubGroup>)_db.Query<SubGroup>(sql, new { SGCode = sgCode, PRGCode = _prgId })))
            {
                form.SelectComplete += SearchOnSelectComplete;
                form.ShowDialog();
            }
        }
        /// <summary>
        /// Returns the SubGroup rows for segment splitNumber of PRGSecondaryGroupOrder, or null
        /// when there is no primary group or the segment is missing, blank or not an integer.
        /// Example: "0;5;7" gives SGCode 5 for 1, SGCode 7 for 2, and null for 3, because the split
        /// has only 3 parts.
        /// </summary>
        private List<SubGroup> GetSubGroups(int splitNumber)
        {
            if (string.IsNullOrWhiteSpace(_primaryGroup?.PRGSecondaryGroupOrder))
                return null;

            string split = "";
            // Without a ';' the whole text is the code, so every slot lists the same sub-groups.
            if (!_primaryGroup.PRGSecondaryGroupOrder.Contains(";"))
            {
                split = _primaryGroup.PRGSecondaryGroupOrder;
            }
            else
            {
                var all = _primaryGroup.PRGSecondaryGroupOrder.Split(';');
                if (all.Length > splitNumber)
                    split = all[splitNumber];
            }

            if (string.IsNullOrWhiteSpace(split))
                return null;

            if (!int.TryParse(split, out var sgCode))
                return null;

            var sql = "Select SGCode,SBGCode,SBGDesc From SubGroup Where SGCode = @SGCode and PRGCode = @PRGCode ";
            // Filters on both SGCode and this form's primary group code, so only that group's rows
            // are offered.
            return (List<SubGroup>)_db.Query<SubGroup>(sql, new { SGCode = sgCode, PRGCode = _prgId });
        }
        /// <summary>
        /// Raised by FrmSearch while it is shown; the eleven handlers differ only in the slot index
        /// and the label they update.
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
        /// Must run before any Select button is clicked, because they all read _primaryGroup.
        /// </summary>
        private void FrmNewKalaImage_Load(object sender, EventArgs e)
        {
            LoadPrimaryGroup();
        }
        /// <summary>
        /// Unlike the small select button, clicking the picture loads the file as it is, without
        /// resizing or JPEG re-encoding.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
        }
        /// <summary>
        /// Buttons 2 to 11 pass their own number to GetSubGroups and do nothing when it returns
        /// null.
        /// </summary>
        private void btnSelect2_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(2);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search2OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect3_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(3);
            if(list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search3OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect4_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(4);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search4OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect5_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(5);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search5OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect6_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(6);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search6OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect7_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(7);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search7OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect8_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(8);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search8OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect9_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(9);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search9OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect10_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(10);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search10OnSelectComplete;
                form.ShowDialog();
            }
        }

        private void btnSelect11_Click(object sender, EventArgs e)
        {
            var list = GetSubGroups(11);
            if (list == null)
                return;

            using (var form = new FrmSearch(list))
            {
                form.SelectComplete += Search11OnSelectComplete;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Clearing a slot removes its value from the saved PropId and from the title.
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
        /// Needs a picture and a Yes answer to the confirmation before it builds and saves the
        /// record.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show("لطفا یک عکس انتخاب کنید!");
                return;
            }

            if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // The title joins the filled slot descriptions in slot order after the group code.
            // Example: _prgId 12 with only slots 1 and 3 set to "A" and "C" gives "(12) / A / C",
            // and with no slots set it gives "(12) / ".
            var model = new KalaImage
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
            // Instance is itself awaited before the save call, so the repository object is
            // obtained asynchronously.
            var response = await (await MyDataRepository.Instance).SaveKalaImageAsync(model);
            // A result of zero or less leaves the form open with the user's choices in place and
            // shows no message; a positive result closes it.
            if (response <= 0) return;
            Close();
        }
    }
}
