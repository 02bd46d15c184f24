/*
 * Drives the invoice editing form fmFactorUpdate, the archive form and the sales-contract lookup
 * as a user would, then reads the stored invoice back through cFactor to check its totals.
 * PickGood answers the goods lookup from a UI-thread timer while a click or key press opens it.
 * AddLine uses it to add one line and type that line's quantity and price. In the line tests each
 * net total traces as 1.1 times the sum of quantity × price.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariPrintTests;

namespace Enterprise.Tests.eFactor
{
    [Collection("eFactor")]
    public class InvoiceFormTests
    {
        /// <summary>Runs open; the goods lookup it opens picks the good with this code.</summary>
        static void PickGood(string sCode, Action open)
        {
            // Ticks during the lookup's modal loop; after the pick it keeps ticking but finds no
            // modal lookup and does nothing until disposed.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var look = Application.OpenForms.OfType<alrato.DeskTop.WindowsControls.fmLookup>().FirstOrDefault(f => f.Modal);
                if (look == null) return;
                var lbs = Ui.Get<BindingSource>(look, "bs");
                // Moves the lookup's binding source onto the good whose sCode matches before
                // pressing select.
                lbs.Position = lbs.Find("sCode", sCode);
                Ui.Click(look, "btnSelect_Click");
            };
            timer.Start();
            // Disposing the timer in finally stops it even when open throws.
            try { open(); } finally { timer.Dispose(); }
        }

        /// <summary>Clicks the form's add-line button and picks the good with this code.</summary>
        static void AddLine(fmFactorUpdate fm, string sCode, string few, string price)
        {
            PickGood(sCode, () => Ui.Get<SimpleButton>(fm, "btnAddRecord").PerformClick());
            // After the pick, the grid's focused row is the new line, so quantity and price are
            // typed into it.
            var view = Ui.Get<GridView>(fm, "GridViewData");
            Ui.Type(view, view.FocusedRowHandle, "Few", few);
            Ui.Type(view, view.FocusedRowHandle, "UnitPrice", price);
        }

        [Fact]
        public void InvoiceFormSavesTwoLinesWithTheirTotalsPrintsAndOpensThemAgain()
        {
            // Company, print formats, customers and goods are read into the shared datasets that
            // the form and its print use for lookups.
            new cCompany().GetData(cVariable.dsBaseData.dtCompany, 1);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("PrintFormatTbl", alrato.DeskTop.Cmn.cVariable.dsCmnData.dtPrintFormat);
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            new cEntitys().GetData(cVariable.dsBaseData.dtEntitys);
            var factor = new cFactor();
            // TypeCall 1 opens the form on a new invoice; the same cFactor is reused below to read
            // the saved invoice back.
            using (var fm = new fmFactorUpdate(1, factor) { TypeCall = 1 })
            {
                Assert.Empty(Ui.Answer(DialogResult.OK, () => fm.Show()));
                AddLine(fm, "101", "2", "1000");
                AddLine(fm, "102", "3", "500");
                // Two lines: 2 × 1000 and 3 × 500.
                Assert.Equal(2, Ui.Get<BindingSource>(fm, "bs").Count);
                Ui.Get<TextEdit>(fm, "EditNumber").Text = "F-1";
                Ui.Get<LookUpEdit>(fm, "DBCustomer").EditValue = 1;
                // The save is confirmed with Yes and must show exactly one box; a nonzero Sn shows
                // the invoice was stored.
                Assert.Single(Ui.Click(fm, "btnSave_Click", DialogResult.Yes));
                Assert.NotEqual(0, Convert.ToInt32(fm.Sn));

                // Printed from its print button (the format, then the preview to the PDF printer): the lines' totals under them.
                var pdfs = Directory.GetFiles(PdfDir);
                // PDF files present before printing form the snapshot; the print must open one
                // preview, and a new PDF is then awaited.
                Assert.Contains("Preview:1", PrintEtiket.Ui.Dialogs(fm, () => Ui.Get<SimpleButton>(fm, "btnPrint").PerformClick(), print: true));
                string text = null;
                // Pumps messages for up to 60000 until a PDF outside the snapshot holds 3,850, the
                // net total; the same file must also hold 3,500, the lines' sum 2000 + 1500.
                PrintEtiket.Ui.Pump(() => (text = Directory.GetFiles(PdfDir).Except(pdfs).Select(PdfText).FirstOrDefault(t => t.Contains("3,850"))) != null, 60000);
                Assert.Contains("3,500", text);
            }
            var ds = new dsFactor();
            factor.GetData(0, ds.dt, "F-1", "F-1", 0, 99999999, 0, 0, 0);
            // 3850 = 1.1 × 3500.
            Assert.Equal(3850m, ds.dt.Rows[0]["NetPrice"]);
            // TypeCall 2 opens the stored invoice, chosen by its Sn, for editing.
            using (var fm = new fmFactorUpdate(1, factor) { TypeCall = 2, Sn = ds.dt.Rows[0]["Sn"] })
            {
                Assert.Empty(Ui.Answer(DialogResult.OK, () => fm.Show()));
                Assert.Equal("F-1", Ui.Get<TextEdit>(fm, "EditNumber").Text);
                Assert.Equal(2, Ui.Get<BindingSource>(fm, "bs").Count);
                // An edit saved twice in the same form: each save takes the one before it.
                var view = Ui.Get<GridView>(fm, "GridViewData");
                // Row 0's quantity becomes 3 and is saved, then 4 and saved again in the same
                // form; the second save must start from the first: 4 × 1000 + 3 × 500 = 5500, net
                // 6050.
                foreach (var few in new[] { "3", "4" })
                {
                    view.FocusedRowHandle = 0;
                    view.FocusedColumn = view.Columns["Few"];
                    view.SetRowCellValue(0, view.FocusedColumn, few);
                    Assert.Single(Ui.Click(fm, "btnSave_Click", DialogResult.Yes));
                }
            }
            factor.GetData(0, ds.dt, "F-1", "F-1", 0, 99999999, 0, 0, 0);
            Assert.Equal(6050m, ds.dt.Rows[0]["NetPrice"]);

            // A stored line edited, then given another good (a key typed in its code cell), is saved as that one line.
            using (var fm = new fmFactorUpdate(1, factor) { TypeCall = 2, Sn = ds.dt.Rows[0]["Sn"] })
            {
                Assert.Empty(Ui.Answer(DialogResult.OK, () => fm.Show()));
                var view = Ui.Get<GridView>(fm, "GridViewData");
                // Row 0's quantity becomes 5; a key then typed in its code cell opens the goods
                // lookup, where 102 is picked.
                Ui.Type(view, 0, "Few", "5");
                view.FocusedColumn = view.Columns["sCode"];
                // The key press handler is private, so it is called by reflection with the key
                // '1', as if a user began typing a code.
                PickGood("102", () => typeof(fmFactorUpdate).GetMethod("DBGrid_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { null, new KeyPressEventArgs('1') }));
                Assert.Single(Ui.Click(fm, "btnSave_Click", DialogResult.Yes));
            }
            factor.GetData(0, ds.dt, "F-1", "F-1", 0, 99999999, 0, 0, 0);
            // 7150 = 1.1 × (5 × 1000 + 3 × 500): the line keeps its price of 1000, and the invoice
            // still has only these two lines.
            Assert.Equal(7150m, ds.dt.Rows[0]["NetPrice"]);
        }

        [Fact]
        public void InvoiceFormShowsItsSalesContractAndLooksUpAnotherCustomersNone()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            // Contract K-7 is stored for customer 1, then the shared contract table is read again
            // so the form can find it.
            var sc = new cSalesContracts();
            sc.mData.sNumber = "K-7"; sc.mData.sNumberInternal = ""; sc.mData.sDescription = ""; sc.mData.SnCustomer = 1;
            sc.UpdateData(1, 0);
            new cSalesContracts().GetData(cVariable.dsBaseData.dtSalesContract);
            var factor = new cFactor();
            var h = factor.HeaderData;
            // The invoice refers to the contract through SnRefSalesContract.
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "K-1"; h.SnRefSalesContract = (int)sc.Sn;
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, null);
            using (var fm = new fmFactorUpdate(1, factor) { TypeCall = 2, Sn = factor.Sn })
            {
                Assert.Empty(Ui.Answer(DialogResult.OK, () => fm.Show()));
                Assert.Equal("K-7", Ui.Get<TextEdit>(fm, "EditSalesContract").Text);
                // Customer 2 has no contract: the lookup opens empty.
                Ui.Get<LookUpEdit>(fm, "DBCustomer").EditValue = 2;
                // The contract button must show exactly one box, closed with Cancel.
                Assert.Single(Ui.Click(fm, "BtnSalesContract_Click", DialogResult.Cancel));
            }
        }

        [Fact]
        public void ArchiveFormArchivesAnInvoiceAndReturnsIt()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "R-1";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, null);
            FmFactorArchive fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new FmFactorArchive(); fm.Show(); }));
            using (fm)
            {
                var bs = Ui.Get<BindingSource>(fm, "bs");
                Ui.Get<TextEdit>(fm, "textBoxsNumberMin").Text = "R-1";
                Ui.Get<TextEdit>(fm, "textBoxsNumberMax").Text = "R-1";
                // Searching R-1 lists just the new invoice.
                Ui.Click(fm, "btnCall_Click");
                Assert.Equal(1, bs.Count);
                // Archiving asks once; Yes removes the invoice from the unarchived list.
                Assert.Single(Ui.Answer(DialogResult.Yes, () => Ui.Get<SimpleButton>(fm, "btnArchive").PerformClick()));
                Assert.Equal(0, bs.Count);

                // Index 1 of the status choice lists the archived invoices, where R-1 now is.
                Ui.Get<RadioGroup>(fm, "cBoxStatus").SelectedIndex = 1;
                Assert.Equal(1, bs.Count);
                // Answering No to the return question leaves the invoice archived and still
                // listed.
                Assert.Single(Ui.Answer(DialogResult.No, () => Ui.Get<SimpleButton>(fm, "btnReturnArchive").PerformClick()));
                Assert.Equal(1, bs.Count);
                Assert.Single(Ui.Answer(DialogResult.Yes, () => Ui.Get<SimpleButton>(fm, "btnReturnArchive").PerformClick()));
                // After the return, index 0 lists unarchived invoices again, R-1 among them.
                Ui.Get<RadioGroup>(fm, "cBoxStatus").SelectedIndex = 0;
                Assert.Equal(1, bs.Count);
            }
        }
    }
}
