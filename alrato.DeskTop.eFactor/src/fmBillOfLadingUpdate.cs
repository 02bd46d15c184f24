/*
 * Edits one bill of lading. Load binds the lookups to the shared base data and, unless TypeCall is
 * 1, reads the bill fields and its lines into obData.BillOfLading and dt through GetBillOfLading.
 * Save sends only the lines changed since that load, each rebuilt with a status and a floored
 * total, to UpdateBillOfLading. The bill fields and fixed header values go with them. Sn then
 * takes the object's Sn and the form closes with OK, unless the error box returns Cancel.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// A bill of lading (pattern 8): TypeCall 1 a new one, 3 shown only. The header and lines are
    /// saved as an invoice's, the bill's own fields through cFactor.BillOfLading.
    /// </summary>
    public partial class fmBillOfLadingUpdate : FmDataUpdate
    {
        /// <summary>
        /// The caller's cFactor, used for loading. Saving a new bill replaces it with a fresh
        /// instance, so the caller's object is not the one written.
        /// </summary>
        cFactor obData;
        /// <summary>
        /// The line grid's table. After AcceptChanges in Load, the RowState of each row tells the
        /// save whether that line was added, changed or deleted.
        /// </summary>
        DataTable dt = new DataTable();

        public fmBillOfLadingUpdate(cFactor oData)
        {
            InitializeComponent();
            obData = oData;
            // The lines' editable columns are declared before the load, so they stay writable.
            dt.Columns.Add("Sn", typeof(int)).DefaultValue = 0;
            // SnEntity has no default, so a new line holds DBNull here until an entity is chosen.
            dt.Columns.Add("SnEntity", typeof(int));
            dt.Columns.Add("Few", typeof(double)).DefaultValue = 0d;
            dt.Columns.Add("UnitPrice", typeof(double)).DefaultValue = 0d;
            dt.Columns.Add("nw", typeof(double)).DefaultValue = 0d;
            dt.Columns.Add("sDescription", typeof(string)).DefaultValue = string.Empty;
        }

        private void fmBillOfLadingUpdate_Load(object sender, EventArgs e)
        {
            DBCustomer.Properties.DataSource = cVariable.dsBaseData.dtCustomer;
            DBGoodTransfer.Properties.DataSource = cVariable.dsBaseData.dtGood;
            DBOCity.Properties.DataSource = cVariable.dsBaseData.dtCitysTbl;
            DBDCity.Properties.DataSource = cVariable.dsBaseData.dtCitysTbl;
            repositoryEntity.DataSource = cVariable.dsBaseData.dtEntitys;
            if (TypeCall == 1)
            {
                // A new bill takes the current working day for both the invoice date and the bill
                // date.
                EditDate.Text = alrato.Global.cVariable.sCurrDay.ToString();
                EditDateBillOfLading.Text = EditDate.Text;
            }
            else
            {
                // Fills dt with the lines and obData.BillOfLading with the fields of bill Sn.
                obData.GetBillOfLading(0, Sn, dt);
                var b = obData.BillOfLading;
                EditNumber.Text = b.sNumber;
                // A null date is passed on as 0.
                EditDate.Text = alrato.Global.cFunctions.ConvertiDateTosDate((b.iDate ?? 0).ToString(), false);
                EditDateBillOfLading.Text = alrato.Global.cFunctions.ConvertiDateTosDate((b.iDateBillOfLading ?? 0).ToString(), false);
                EditSerial.Text = b.Serial;
                DBCustomer.EditValue = b.SnCust;
                EditNationlIDDriver.Text = b.NationlIDDriver;
                EditNationlIDSender.Text = b.NationlIDSender;
                EditNationlIDReceiver.Text = b.NationlIDReceiver;
                EditCno.Text = b.cno;
                EditTonw.Text = b.tonw.ToString();
                DBGoodTransfer.EditValue = b.SnGoodTransfer;
                DBOCity.EditValue = b.RefOCity;
                DBDCity.EditValue = b.RefDCity;
                // Marks the loaded lines Unchanged so the save sends only what the user edits
                // afterwards. Without it every loaded line would go out as added.
                dt.AcceptChanges();
            }
            bs.DataSource = dt;
            // TypeCall 3 shows the bill read-only: there is no save button and the grid cannot be
            // edited.
            btnSave.Visible = TypeCall != 3;
            GridViewData.OptionsBehavior.Editable = TypeCall != 3;
        }

        /// <summary>
        /// Returns 0 when the lookup has no selected data row, for example when nothing is chosen.
        /// Otherwise it returns its EditValue as an int.
        /// </summary>
        static int SelectedSn(LookUpEdit ed) => ed.GetSelectedDataRow() == null ? 0 : Convert.ToInt32(ed.EditValue);

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A nonzero result from ChecksDate means the date was rejected, and nothing is saved.
            if (alrato.DeskTop.Global.cFunctions.ChecksDate(EditDate, EditDate.Text, 1, 0, 0) != 0)
                return;
            if (cDevMessageBox.Show((byte)3, 0, "آیا اطلاعات ذخیره شود", string.Empty, string.Empty, true) != DialogResult.Yes)
                return;
            // Lines go to FactorUpdate as fmFactorUpdate sends them: iStatus 1 added, 2 changed, 3 deleted.
            DataTable tLines = new DataTable("tFactor");
            // The columns are added without a type, so they default to string and the values below
            // are stored as text.
            foreach (string c in new[] { "Sn", "SnEntity", "Few", "UnitPrice", "TotalPrice", "nw", "iStatus", "sDescription" })
                tLines.Columns.Add(c);
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState == DataRowState.Unchanged)
                    continue;
                // A deleted row's Current version cannot be read, so its Original values are sent
                // for the delete.
                DataRowVersion v = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                // TotalPrice is Few times UnitPrice, computed in decimal and floored: Few 2.5 and
                // UnitPrice 1001 give 2502.5, which is sent as 2502.
                tLines.Rows.Add(r["Sn", v], r["SnEntity", v], r["Few", v], r["UnitPrice", v], Math.Floor(Convert.ToDecimal(r["Few", v]) * Convert.ToDecimal(r["UnitPrice", v])),
                                r["nw", v], r.RowState == DataRowState.Added ? 1 : r.RowState == DataRowState.Deleted ? 3 : 2, r["sDescription", v]);
            }
            // A new bill starts from an empty header, not from the invoice the shared list object showed last.
            if (TypeCall == 1) obData = new cFactor();
            var h = obData.HeaderData;
            // These header values are set the same way on every save, new or edited.
            h.iPattern = 8; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1;
            h.sNumber = EditNumber.Text;
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(EditDate.Text);
            h.SnCust = SelectedSn(DBCustomer);
            var b = obData.BillOfLading;
            b.Serial = EditSerial.Text;
            b.iDateBillOfLading = alrato.Global.cFunctions.ConvertsDateToiDate(EditDateBillOfLading.Text);
            b.NationlIDDriver = EditNationlIDDriver.Text;
            b.NationlIDSender = EditNationlIDSender.Text;
            b.NationlIDReceiver = EditNationlIDReceiver.Text;
            b.cno = EditCno.Text;
            // Text that does not parse as a decimal, such as an empty box, is saved as 0.
            b.tonw = decimal.TryParse(EditTonw.Text, out decimal tonw) ? tonw : 0;
            b.SnGoodTransfer = SelectedSn(DBGoodTransfer);
            b.RefOCity = SelectedSn(DBOCity);
            b.RefDCity = SelectedSn(DBDCity);
            obData.UpdateBillOfLading(TypeCall, Sn, 0, tLines);
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;
            // Hands the saved bill's Sn back so the caller can locate it.
            Sn = obData.Sn;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
