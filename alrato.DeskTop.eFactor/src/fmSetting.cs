/*
 * Fills the editors with the current company's row and saved images, and sets the two check boxes
 * from the settings table. On save it writes the company data, then each check box setting. It
 * then refreshes the global flags and the company table, copies the tax fields into global
 * variables, and closes with OK. The three image arrays carry the images unchanged from Load to
 * Save. Save can only run after Load has found the company row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The current company's data (CompanyUpdate TypeCall 2) and its settings (SettingsUpdate,
    /// SettingsMain rows named by each check box's Tag). The images are saved back as they were
    /// loaded, since the procedure stores whatever it is given.
    /// </summary>
    public partial class fmSetting : FmDataUpdate
    {
        /// <summary>
        /// One instance serves every load and save call; its ErrorNumber, ErrorMessage and
        /// ActiveControl are read after each update call.
        /// </summary>
        cCompany obData;
        /// <summary>
        /// Empty arrays, not null, so Save still passes a value when no image row was found or a
        /// column held DBNull.
        /// </summary>
        byte[] _Logo = new byte[0], _CEOsSignature = new byte[0], _CompanySeal = new byte[0];

        public fmSetting()
        {
            InitializeComponent();
            obData = new cCompany();
            // The same TypeCall value is passed to both UpdateData and SaveSetting.
            TypeCall = 2;
        }

        private void fmSetting_Load(object sender, EventArgs e)
        {
            // The company table is reloaded for the current user before the lookup, so the editors
            // show what the database holds.
            obData.GetData(cVariable.dsBaseData.dtCompany, alrato.Global.cVariable.SnUser);
            DataRow dr = cVariable.dsBaseData.dtCompany.FirstOrDefault(k => k.Sn == alrato.Global.cVariable.IDCompany);
            // With no row for the current company, the editors stay empty and saving is blocked.
            btnSave.Enabled = dr != null;
            if (dr == null) return;
            Text = Text + " : " + dr["sName"].ToString();
            EditNationalID.Text = dr["NationalID"].ToString();
            EditEconomicCode.Text = dr["EconomicCode"].ToString();
            EditRegistrationNumber.Text = dr["RegistrationNumber"].ToString();
            EditPostalCode.Text = dr["PostalCode"].ToString();
            EditAddress.Text = dr["sAddress"].ToString();
            EditTel.Text = dr["sTel"].ToString();
            EditIDTax.Text = dr["IDTax"].ToString();
            EditPrivateKey.Text = dr["PrivateKey"].ToString();
            EditAddressServer.Text = dr["AddressServer"].ToString();
            EditDataBaseName.Text = dr["DataBaseName"].ToString();
            EditUserName.Text = dr["UserName"].ToString();
            EditUserPassword.Text = dr["UserPassword"].ToString();
            EditsNameSubSystem.Text = dr["sNameSubSystem"].ToString();
            EditsNameView.Text = dr["sNameView"].ToString();
            EditProcedureName.Text = dr["ProcedureName"].ToString();

            DataTable dtImage = new DataTable();
            obData.loadImage(dtImage);
            // Zero or several rows leave the arrays empty. The `as byte[]` cast turns a DBNull
            // cell into null, which `??` replaces with an empty array.
            if (dtImage.Rows.Count == 1)
            {
                _Logo = dtImage.Rows[0]["Logo"] as byte[] ?? new byte[0];
                _CEOsSignature = dtImage.Rows[0]["CEOsSignature"] as byte[] ?? new byte[0];
                _CompanySeal = dtImage.Rows[0]["CompanySeal"] as byte[] ?? new byte[0];
            }

            // The settings table must be loaded before the check boxes read from it; each box's
            // Tag holds its setting name.
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("SettingsMain", cVariable.dsBaseData.dtSettingsMain);
            foreach (CheckEdit cBox in new[] { cBoxEntityOtherTaxEnable, cBoxEntityOtherLegalEnabled })
                cFunctions.SettingSetObject((string)cBox.Tag, cBox);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the fields up to Tel are trimmed; the tax ID, key, server and view fields go
            // through as typed.
            obData.UpdateData(TypeCall, EditNationalID.Text.Trim(), EditEconomicCode.Text.Trim(), EditRegistrationNumber.Text.Trim(), EditPostalCode.Text.Trim(),
                              EditAddress.Text.Trim(), EditTel.Text.Trim(), EditIDTax.Text, EditPrivateKey.Text, EditAddressServer.Text, EditDataBaseName.Text,
                              EditUserName.Text, EditUserPassword.Text, EditsNameSubSystem.Text, EditsNameView.Text, EditProcedureName.Text,
                              _Logo, _CEOsSignature, _CompanySeal);
            // On an error, Cancel focuses the control named by obData and keeps the form open. Any
            // other answer goes on to save the settings.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = Controls.Find(obData.ActiveControl, true).FirstOrDefault();
                    return;
                }

            // Each box is saved both through cFunctions and in the database as 1 or 0 under its
            // Tag. Cancel on an error stops the loop, and the settings already written stay saved.
            foreach (CheckEdit cBox in new[] { cBoxEntityOtherTaxEnable, cBoxEntityOtherLegalEnabled })
            {
                cFunctions.SettingSave((string)cBox.Tag, cBox);
                obData.SaveSetting(0, TypeCall, (string)cBox.Tag, (byte)(cBox.Checked ? 1 : 0), 0, 0, string.Empty);
                if (obData.ErrorNumber != 0)
                    if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;
            }
            // The global flags are read back after saving, so the rest of the program sees the new
            // values at once.
            cVariable.bEntityOtherTaxEnable = cFunctions.SettingGetType_Boolean("EntityOtherTaxEnable");
            cVariable.bEntityOtherLegalEnabled = cFunctions.SettingGetType_Boolean("EntityOtherLegalEnabled");
            // The company table FmMain reads on a change of company gets the saved data.
            obData.GetData(cVariable.dsBaseData.dtCompany, alrato.Global.cVariable.SnUser);
            // The send takes the tax memory ID and key saved here, and the automatic import the view, as FmMain.SetCompany reads them.
            alrato.Global.cVariable.IDTax = EditIDTax.Text.Trim();
            // Line breaks and spaces are stripped from the key, so "AB CD\r\nEF" becomes "ABCDEF".
            alrato.Global.cVariable.PrivateKey = EditPrivateKey.Text.Trim().Replace("\r\n", "").Replace(" ", "");
            alrato.Global.cVariable.IntermediaryView = EditsNameView.Text.Trim();
            // OK tells the caller the whole save went through; closing any other way leaves the
            // default result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
