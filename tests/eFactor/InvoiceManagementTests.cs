/*
 * Makes invoices directly through cFactor, then presses fmFactor's buttons and checks each effect
 * by reading the invoice back from the database. NewInvoice saves a two-line invoice of status 5
 * and returns its Sn, and Stored finds an invoice again through a DataTable filter. Press clicks a
 * button while a timer answers every modal box the click opens, filling the number that
 * fmGetCmnData asks for. The invoice lists come from ImportFormsTests.Listed and Rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    /// <summary>fmFactor's buttons as a user presses them, in its management, sending, corrective, return and cancellation modes.</summary>
    [Collection("eFactor")]
    public class InvoiceManagementTests
    {
        static int NewInvoice(string sNumber)
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = sNumber;
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            // The two lines give the later modes rows to correct, copy or cancel.
            factor.UpdateData(1, 0, 0, EFactorDataTests.Lines((1, 2, 1000), (2, 1, 500)));
            return (int)factor.Sn;
        }

        static DataRow Stored(object sn) => Stored("Sn=" + sn);

        static DataRow Stored(string filter)
        {
            var ds = new dsFactor();
            // An empty number range and dates 0..99999999 read every invoice; the filter then
            // picks one row, null when none matches and an exception when several do.
            new cFactor().GetData(0, ds.dt, "", "", 0, 99999999, 0, 0, 0);
            return ds.dt.Select(filter).SingleOrDefault();
        }

        /// <summary>Presses a button of fmFactor; the boxes it opens get answer, fmGetCmnData gets the number and today.</summary>
        static void Press(fmFactor fm, string button, DialogResult answer, string sNumber = null)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Each tick answers every visible modal form; answered forms are not remembered,
                // so a form not yet closed just gets the same answer again.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (f is alrato.DeskTop.Cmn.fmGetCmnData)
                    {
                        // The number box gets sNumber, null by default, and is saved through its
                        // own button instead of a dialog result.
                        Ui.Get<TextEdit>(f, "EditNumber").Text = sNumber;
                        Ui.Get<SimpleButton>(f, "btnSave").PerformClick();
                    }
                    else f.DialogResult = answer;
            };
            timer.Start();
            // The timer stops in finally, even if the click throws.
            try { Ui.Get<SimpleButton>(fm, button).PerformClick(); } finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void GroupOperationsListTheRefusedInvoicesUnderInquiryWithError()
        {
            int sn = NewInvoice("R-9");
            // Mode 4, as in ConfirmedInvoice, then eFactorUpdate 22 with error fields set, which
            // must set bit 4 of iBitTaxSystem.
            new cFactor().UpdateData(4, sn, 0, null);
            new cFactor().eFactorUpdate(22, sn, "T", "U", "11111111-1111-1111-1111-111111111111", "", "E1", "bad");
            // Masking with 4 keeps that one bit: 4 when it is set, 0 otherwise.
            Assert.Equal(4, (byte)Stored(sn)["iBitTaxSystem"] & 4);
            var ds = new dsFactor();
            // fmGroupingOp's "in the system" choice 2 is "استعلام با خطا".
            new cGroupingOp().GetData(ds.dt, "R-9", "R-9", 0, 99999999, 0, 2);
            // Exactly one row: R-9 falls in the inquiry-with-error group.
            Assert.Equal(1, ds.dt.Rows.Count);
        }

        [Fact]
        public void ManagementConfirmsNumbersCopiesAndDeletesInvoices()
        {
            int sn = NewInvoice("M-1");
            using (var fm = ImportFormsTests.Listed("M-1", "M-1"))
            {
                // Confirming must set iStatus to 1 and remove the invoice from the list.
                Press(fm, "btnConfirm", DialogResult.Yes);
                Assert.Equal((byte)1, Stored(sn)["iStatus"]);
                Assert.Empty(ImportFormsTests.Rows(fm));

                // Numbering lists the confirmed invoices without a number and numbers them on from the last one sent.
                int last = new cFactor().GetMaxiNumberSending();
                // If the highest number sent so far is 41, the invoice must get 42.
                Press(fm, "BtnNumbering", DialogResult.Yes);
                Assert.Equal(last + 1, Stored(sn)["iNumber"]);
            }
            // The range now reaches M-2, so the copy made below is listed too.
            using (var fm = ImportFormsTests.Listed("M-1", "M-2"))
            {
                // Status index 2 lists the confirmed invoice, and btnReturn must set it back to
                // status 5.
                Ui.Get<RadioGroup>(fm, "cBoxStatus").SelectedIndex = 2;
                Press(fm, "btnReturn", DialogResult.Yes);
                Assert.Equal((byte)5, Stored(sn)["iStatus"]);

                // A copy takes the row's place in the list, where it can be deleted.
                Ui.Get<RadioGroup>(fm, "cBoxStatus").SelectedIndex = 1;
                // The copy asks for a number through fmGetCmnData and gets M-2; the list then
                // holds only the copy, whose net price must equal the original's.
                Press(fm, "BtnCopy", DialogResult.Yes, "M-2");
                var copy = ImportFormsTests.Rows(fm).Single();
                Assert.Equal(("M-2", Stored(sn)["NetPrice"]), (copy["sNumber"], Stored(copy["Sn"])["NetPrice"]));
                // Deleting removes the listed copy, and the original must stay stored.
                Press(fm, "btnDel", DialogResult.Yes);
                Assert.Null(Stored("sNumber='M-2'"));
                Assert.NotNull(Stored(sn));
            }
        }

        [Fact]
        public void SendingFormSendsTheInvoiceAndItsInquiryRegistersIt()
        {
            int sn = NewInvoice("S-1");
            new cFactor().UpdateData(4, sn, 0, null);
            // The tax ID and private key that the send uses are set on the global variables before
            // the form sends.
            alrato.Global.cVariable.IDTax = "A11111";
            alrato.Global.cVariable.PrivateKey = "company-key";
            // Mode 1 is the sending list.
            using (var fm = ImportFormsTests.Listed("S-1", "S-1", 1))
            {
                Press(fm, "btnSend", DialogResult.Yes);
                // A non-blank ReferenceNumber shows the send was answered; the inquiry must then
                // set bit 8 of iBitTaxSystem.
                Assert.NotEqual("", Stored(sn)["ReferenceNumber"].ToString().Trim());
                Press(fm, "btnInInquiryList", DialogResult.Yes);
            }
            Assert.Equal(8, (byte)Stored(sn)["iBitTaxSystem"] & 8);
        }

        [Fact]
        public void ListInquiryDoesNotRegisterAnInvoiceTheTaxSystemDoesNotKnow()
        {
            int sn = NewInvoice("S-2");
            new cFactor().UpdateData(4, sn, 0, null);
            alrato.Global.cVariable.IDTax = "A11111";
            alrato.Global.cVariable.PrivateKey = "company-key";
            using (var fm = ImportFormsTests.Listed("S-2", "S-2", 1))
            {
                Press(fm, "btnSend", DialogResult.Yes);
                // The send leaves a JSON file named by the reference number under
                // TaxCollectData/sent beside the tax library's assembly; without it the inquiry
                // does not know the invoice, so bit 8 must stay clear.
                string sFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(TaxCollectData.Library.Business.TaxApiService).Assembly.Location),
                    "TaxCollectData", "sent", Stored(sn)["ReferenceNumber"].ToString().Trim() + ".json");
                System.IO.File.Delete(sFile);
                Press(fm, "btnInInquiryList", DialogResult.Yes);
            }
            Assert.Equal(0, (byte)Stored(sn)["iBitTaxSystem"] & 8);
        }

        [Fact]
        public void RegisteredInvoiceGetsCorrectiveReturnAndCancellationInvoices()
        {
            int sn = NewInvoice("C-1");
            var factor = new cFactor();
            // Modes 4 then 8 bring the invoice to the state that the corrective, return and
            // cancellation lists take.
            factor.UpdateData(4, sn, 0, null);
            factor.UpdateData(8, sn, 0, null);
            new cEntitys().GetData(cVariable.dsBaseData.dtEntitys);
            // The corrective (mode 4) and return (mode 5) invoices: the invoice form opened on its lines, the first one halved.
            foreach (var (mode, iTypeFactor) in new[] { ((byte)4, (byte)2), ((byte)5, (byte)4) })
                using (var fm = ImportFormsTests.Listed("C-1", "C-1", mode))
                {
                    // btnEdit opens fmFactorUpdate on the invoice's lines; the first line's
                    // quantity goes from 2 to 1 before saving.
                    Press(fm, "btnEdit", DialogResult.Yes);
                    using (var up = Application.OpenForms.OfType<fmFactorUpdate>().Single())
                    {
                        var view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(up, "GridViewData");
                        view.FocusedRowHandle = 0;
                        view.FocusedColumn = view.Columns["Few"];
                        view.SetRowCellValue(0, view.FocusedColumn, "1");
                        Ui.Click(up, "btnSave_Click", DialogResult.Yes);
                    }
                    // The new invoice keeps the number C-1 and is found by its type, 2 for
                    // corrective and 4 for return: (1 × 1000 + 1 × 500) × 1.1 = 1650.
                    var made = Stored("sNumber='C-1' AND iTypeFactor=" + iTypeFactor);
                    Assert.Equal(1650m, made["NetPrice"]);
                }
            // Mode 3 cancels; the cancellation invoice gets the number C-1/A from fmGetCmnData.
            using (var fm = ImportFormsTests.Listed("C-1", "C-1", 3))
                Press(fm, "btnCancel", DialogResult.Yes, "C-1/A");
            // The original must become status 3, and the cancellation must be type 3, status 1,
            // with the original's net price.
            Assert.Equal((byte)3, Stored(sn)["iStatus"]);
            var cancel = Stored("sNumber='C-1/A'");
            Assert.Equal(((byte)3, (byte)1, Stored(sn)["NetPrice"]), ((byte)cancel["iTypeFactor"], (byte)cancel["iStatus"], cancel["NetPrice"]));
            // The list's "changes" choice shows the corrective, cancellation and return invoices.
            using (var fm = ImportFormsTests.Listed("C-1", "C-1/A"))
            {
                Ui.Get<RadioGroup>(fm, "cBoxStatus").SelectedIndex = 0;
                Ui.Get<RadioGroup>(fm, "rgTypeFactor").SelectedIndex = 5;
                // Sorted so that the check does not depend on list order: types 2, 3 and 4.
                Assert.Equal(new byte[] { 2, 3, 4 }, ImportFormsTests.Rows(fm).Select(r => (byte)r["iTypeFactor"]).OrderBy(b => b));
            }
        }
    }
}
