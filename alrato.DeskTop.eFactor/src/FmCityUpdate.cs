/*
 * Dialog that adds or edits one city through a cCity object supplied by the caller. The
 * constructor binds the province lookup to cVariable.dsBaseData.dtProvince, showing sName and
 * returning Sn. In edit mode, Load fills the editors from the row of obData.dtTarget whose Sn
 * matches. Save hands the trimmed values to obData.UpdateData. When the save passes, or its
 * message is not cancelled, the form copies obData.Sn into Sn and closes with OK.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// One city of dsBaseData.dtCitysTbl; the caller sets TypeCall (1 add, 2 edit) and Sn.
    /// </summary>
    public partial class FmCityUpdate : FmDataUpdate
    {
        cCity obData;

        public FmCityUpdate(cCity oData)
        {
            InitializeComponent();
            DBProvince.Properties.DataSource = cVariable.dsBaseData.dtProvince;
            DBProvince.Properties.DisplayMember = "sName";
            DBProvince.Properties.ValueMember = "Sn";
            obData = oData;
        }

        /// <summary>
        /// Save stays disabled until the name holds text other than spaces.
        /// </summary>
        private void SetBtn() { btnSave.Enabled = textBoxsName.Text.Trim() != string.Empty; }

        private void FmCityUpdate_Load(object sender, EventArgs e)
        {
            if (TypeCall == 2)
            {
                // The filter is built from Sn. When no row matches, FirstOrDefault returns null
                // and the editors stay empty, as they would for an add.
                DataRow r = obData.dtTarget.Select("Sn=" + Sn.ToString()).FirstOrDefault();
                if (r != null)
                {
                    DBProvince.EditValue = r["SnProvince"];
                    textBoxsCode.Text = r["sCode"].ToString();
                    textBoxsName.Text = r["sName"].ToString();
                    textBoxsCodeBillOfLading.Text = r["sCodeBillOfLading"].ToString();
                    // The direct bool cast throws if bNear holds DBNull.
                    cBoxNear.Checked = (bool)r["bNear"];
                    textBoxsNameNear.Text = r["sNameNear"].ToString();
                }
            }
            // Setting textBoxsName.Text above already raises TextChanged. This call covers add
            // mode, where no text is set, so Save starts disabled.
            SetBtn();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // No province chosen is stored as 0.
            obData.UpdateData(TypeCall, Sn, DBProvince.EditValue == null ? (byte)0 : Convert.ToByte(DBProvince.EditValue),
                textBoxsCode.Text.Trim(), textBoxsName.Text.Trim(), textBoxsCodeBillOfLading.Text.Trim(), cBoxNear.Checked, textBoxsNameNear.Text.Trim());
            // A nonzero ErrorNumber shows the message. Any answer other than Cancel falls through
            // and saves as OK.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    // An error, or a warning refused, keeps the dialog open on the control named.
                    ActiveControl = Controls[obData.ActiveControl];
                    return;
                }
            // Sn takes obData's key after UpdateData, so the caller reads the saved record's key
            // from the form.
            Sn = obData.Sn;
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }

        private void textBoxsName_TextChanged(object sender, EventArgs e) { SetBtn(); }
    }
}
