/*
 * Checks the tax-system forms against invoices made through cFactor: the send management list and
 * its inquiry dialog, the bill of lading form, the reconciliation report and the form that writes
 * tax IDs into the company's own database. ConfirmedInvoice stores a one-line invoice and runs
 * mode 4 on it, Row reads an invoice back by number, and Lists checks what a DevExpress grid
 * displays. The send test calls the tax library's Init, GetServerInformation, GetToken and Send in
 * that order before the forms read the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Sdk = alrato.Global.SdkNoCSR.cFunctions;

namespace Enterprise.Tests.eFactor
{
    [Collection("eFactor")]
    public class SendingFormsTests
    {
        static cFactor ConfirmedInvoice(string sNumber)
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = sNumber;
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            // One line, 2 × 1000, then mode 4, the state from which the send and registration
            // steps start.
            factor.UpdateData(1, 0, 0, EFactorDataTests.Lines((1, 2, 1000)));
            factor.UpdateData(4, factor.Sn, 0, null);
            return factor;
        }

        /// <summary>Whether the grid shows a row with this text in the field's column.</summary>
        static bool Lists(GridView view, string field, string text) =>
            view.Columns.ColumnByFieldName(field) != null && Enumerable.Range(0, view.RowCount).Any(h => view.GetRowCellDisplayText(h, view.Columns.ColumnByFieldName(field)) == text);

        /// <summary>
        /// Takes the first invoice with this number and throws when there is none.
        /// </summary>
        static DataRow Row(cFactor factor, string sNumber)
        {
            var ds = new dsFactor();
            factor.GetData(0, ds.dt, sNumber, sNumber, 0, 99999999, 0, 0, 0);
            return ds.dt.Rows[0];
        }

        [Fact]
        public void SentInvoiceShowsItsReferenceInSendManagementAndItsInquiryRegistersIt()
        {
            var factor = ConfirmedInvoice("E-1");
            int sn = (int)factor.Sn;
            // The send as fmFactor makes it: the tax system's invoice, its answer kept by eFactorUpdate 22.
            alrato.Global.cVariable.IDTax = "A11111";
            alrato.Global.cVariable.PrivateKey = "company-key";
            // Init, server information and token run in this order before Send; their error codes
            // are added, and the sum must be zero.
            Assert.Equal(0, Sdk.Init().error + Sdk.GetServerInformation().error + Sdk.GetToken().error);
            DataTable master = new DataTable(), detail = new DataTable(), pay = new DataTable(), goods = new DataTable();
            // Fills the header, line, payment and goods tables from the invoice and its
            // iDateLastOp; Send takes three of them.
            factor.FillDataeFactor(0, sn, (long)Row(factor, "E-1")["iDateLastOp"], master, detail, pay, goods);
            var sent = Sdk.Send(master, detail, goods);
            string reference = sent.responsePacket.ReferenceNumber;
            Assert.NotNull(reference);
            // eFactorUpdate 22 keeps the send's description, uid and reference on the invoice, as
            // the send form would.
            factor.eFactorUpdate(22, sn, sent.desc, sent.responsePacket.Uid, reference, "", "", "");

            fmeFactorSending fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new fmeFactorSending(0, null); fm.Show(); }));
            using (fm)
            {
                var bs = Ui.Get<BindingSource>(fm, "bs");
                // Find gives the index of the row with that reference, and that row must belong to
                // this invoice.
                bs.Position = bs.Find("ReferenceNumber", reference);
                Assert.Equal(sn, ((DataRowView)bs.Current)["SnFactor"]);
                Assert.True(Lists(Ui.Get<GridView>(fm, "GridViewData"), "ReferenceNumber", reference));

                // The inquiry dialog the row's button opens is asked, then closed.
                System.Collections.Generic.List<string> messages = null;
                // Finds the inquiry dialog once and stops, so it is not handled twice, then
                // presses its save handler and closes it, which ends the dialog's modal loop.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var inquiry = Application.OpenForms.OfType<fmInvoiceInquiry>().FirstOrDefault(f => f.Modal);
                    if (inquiry == null) return;
                    timer.Stop();
                    messages = Ui.Click(inquiry, "btnSave_Click");
                    inquiry.Close();
                };
                timer.Start();
                try { Ui.Get<SimpleButton>(fm, "btnInquiry").PerformClick(); } finally { timer.Dispose(); }
                // messages stays null if the dialog never opened, and the assertion then fails.
                Assert.Empty(messages);
                // The inquiry must add a row of call type 2 with status SUCCESS to the form's
                // table.
                Assert.Contains(Ui.Get<DataTable>(fm, "dt").Rows.Cast<DataRow>(), r => (byte)r["iTypeCall"] == 2 && (string)r["Status"] == "SUCCESS");
            }
            // Bit 8 of iBitTaxSystem marks the invoice as registered.
            Assert.Equal(8, (byte)Row(factor, "E-1")["iBitTaxSystem"] & 8);
        }

        [Fact]
        public void BillOfLadingSavesItsFieldsAndLinesAndOpensThemAgain()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            new cEntitys().GetData(cVariable.dsBaseData.dtEntitys);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CitysTbl", cVariable.dsBaseData.dtCitysTbl);
            var factor = new cFactor();
            // What the invoice fmFactor showed last left in the list's shared header.
            factor.HeaderData.sDescription = "فاکتور دیگر";
            object sn;
            // The shared header starts with another invoice's description, and the saved bill must
            // not take it.
            using (var fm = new fmBillOfLadingUpdate(factor) { TypeCall = 1, Sn = 0 })
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "EditNumber").Text = "B-1";
                Ui.Get<LookUpEdit>(fm, "DBCustomer").EditValue = 1;
                Ui.Get<TextEdit>(fm, "EditNationlIDDriver").Text = "0012345679";
                Ui.Get<TextEdit>(fm, "EditCno").Text = "12ب34511";
                Ui.Get<TextEdit>(fm, "EditTonw").Text = "12";
                Ui.Get<LookUpEdit>(fm, "DBDCity").EditValue = 2;
                // The lines typed into the grid's new-item row, as a user adds them.
                var view = Ui.Get<GridView>(fm, "GridViewData");
                // Each line starts in the grid's new-item row, handle -1, named by its good; the
                // row it becomes, 0 and then 1, then takes quantity and price.
                foreach (var (row, entity, price) in new[] { (0, "خدمات نصب", "5000000"), (1, "خودکار", "1000") })
                {
                    Ui.Type(view, -1, "SnEntity", entity);
                    Ui.Type(view, row, "Few", "1");
                    Ui.Type(view, row, "UnitPrice", price);
                }
                Assert.Single(Ui.Click(fm, "btnSave_Click", DialogResult.Yes));
                sn = fm.Sn;
                Assert.NotEqual(0, Convert.ToInt32(sn));
            }
            // TypeCall 3 reopens the stored bill by its Sn.
            using (var fm = new fmBillOfLadingUpdate(factor) { TypeCall = 3, Sn = sn })
            {
                fm.Show();
                Assert.Equal("B-1", Ui.Get<TextEdit>(fm, "EditNumber").Text);
                Assert.Equal("12ب34511", Ui.Get<TextEdit>(fm, "EditCno").Text);
                Assert.Equal("12", Ui.Get<TextEdit>(fm, "EditTonw").Text);
                // City 2 is shown by its name from the city table read above.
                Assert.Equal("اصفهان", Ui.Get<LookUpEdit>(fm, "DBDCity").Text);
                // Each net price is 1.1 × its price: 5000000 → 5500000 and 1000 → 1100; sorted
                // descending so row order does not matter.
                Assert.Equal(new[] { 5500000m, 1100m }, Ui.Get<DataTable>(fm, "dt").Rows.Cast<DataRow>().Select(r => (decimal)r["NetPrice"]).OrderByDescending(v => v));
            }
            var saved = new cFactor();
            // A fresh cFactor reads the header, so its empty description comes from the stored
            // row, not from the header set above.
            saved.GetDataFactor(0, sn, new DataTable());
            Assert.Equal(string.Empty, saved.HeaderData.sDescription);
            // The weight goes to the tax system.
            DataTable master = new DataTable();
            // With mode 1 the header table's tonw column must carry the weight 12 as a double.
            saved.FillDataeFactor(1, Convert.ToInt32(sn), 0, master, new DataTable(), new DataTable(), new DataTable());
            Assert.Equal(12d, master.Rows[0]["tonw"]);
        }

        [Fact]
        public void ReconciliationReportListsARegisteredInvoiceWithoutTaxID()
        {
            var factor = ConfirmedInvoice("C-1");
            // Mode 8 with no tax ID from eFactorUpdate 22 gives the mismatch the report must list.
            factor.UpdateData(8, factor.Sn, 0, null);
            fmContradiction fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new fmContradiction(); fm.Show(); }));
            using (fm)
            {
                // The row's message must contain the asserted phrase, and the grid must show C-1.
                Assert.Contains(Ui.Get<DataTable>(fm, "dt").Rows.Cast<DataRow>(), r => (string)r["sNumber"] == "C-1" && ((string)r["sMessage"]).Contains("شماره مالیاتی"));
                Assert.True(Lists(Ui.Get<GridView>(fm, "GridViewData"), "sNumber", "C-1"));
            }
        }

        [Fact]
        public void LocalSaveWritesTheRegisteredInvoicesTaxIDIntoTheCompanysDatabase()
        {
            var factor = ConfirmedInvoice("L-1");
            // Unlike C-1 above, this invoice gets a tax ID before mode 8.
            factor.eFactorUpdate(22, (int)factor.Sn, "A11111TAXL1", "uid-1", Guid.NewGuid().ToString(), "", "", "");
            factor.UpdateData(8, factor.Sn, 0, null);
            new cCompany().GetData(cVariable.dsBaseData.dtCompany, 1);
            var main = new SqlConnectionStringBuilder(alrato.Global.cVariable.ConnectionString.ToString());
            DataRow company = cVariable.dsBaseData.dtCompany.Rows[0];
            // The in-memory company row is pointed at a catalog named Local on the same server
            // with the test's login; the connection string is a template with $Server, $DB, $User
            // and $Pass placeholders next to the columns holding those values, with pooling off.
            foreach (var (col, value) in new[] { ("ConnectionString", "Data Source=$Server;Initial Catalog=$DB;User ID=$User;Password=$Pass;Pooling=false"),
                ("AddressServer", main.DataSource), ("DataBaseName", "Local"), ("UserName", main.UserID), ("UserPassword", main.Password) })
                company[col] = value;
            FmSaveTaxIDInLocalSystem fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new FmSaveTaxIDInLocalSystem(); fm.Show(); }));
            using (fm)
            {
                Assert.True(Lists(Ui.Get<GridView>(fm, "GridViewData"), "sNumber", "L-1"));
                // The destination table name is typed in; the save, answered Yes, must return a
                // message containing the asserted phrase.
                Ui.Get<TextEdit>(fm, "EditLocalDBTable").Text = "TaxIDs";
                Assert.Contains(Ui.Click(fm, "btnSaveLocal_Click", DialogResult.Yes), m => m.Contains("ثبت شد"));
            }
            // The chosen table name must be kept and read back through cSaveTaxIDLocal.
            Assert.Equal("TaxIDs", new cSaveTaxIDLocal().GetGetLocalDBTable());
            // Reads the Local database directly: L-1's row there must hold the tax ID given by
            // eFactorUpdate 22.
            using (var conn = new SqlConnection(cVariable.ConnectionLocal.ToString()))
            using (var cmd = new SqlCommand("SELECT sTaxID FROM TaxIDs WHERE sNumber = @sNumber", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@sNumber", "L-1");
                Assert.Equal("A11111TAXL1", cmd.ExecuteScalar());
            }
        }
    }
}
