/*
 * Drives the eFactor WinForms screens the way a user does, against the database the shared
 * "eFactor" fixture set up. Ui reaches private fields and event handlers by reflection, searching
 * the type and then its base types. Answer runs an action while a 50 ms timer closes each modal
 * form that opens and records its text, so tests can assert which message boxes appeared. Each
 * test fills controls, calls a click handler, then checks the form's DialogResult, the data class
 * or the shared base-data tables. Several tests first save invoices through cFactor, some via
 * SavedInvoice, then open report, print, status or group-operation forms on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    /// <summary>Reaches a form's controls and handlers, and answers the message boxes it opens.</summary>
    static class Ui
    {
        /// <summary>
        /// Get and Click add DeclaredOnly and search one type at a time, because private fields and
        /// methods of a base class aren't returned when searching from a derived type.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        public static T Get<T>(object o, string name)
        {
            // Takes the first field of that name from the runtime type upward, so a derived field
            // hides a base one; throws MissingFieldException if no level has it, and the cast
            // throws if the type differs.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Runs a handler of the form; the message boxes it opens get answer. Returns their texts.</summary>
        public static List<string> Click(object o, string handler, DialogResult answer = DialogResult.OK)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Handlers get a null sender and EventArgs.Empty and run inside Answer, so dialogs
                // they raise are closed instead of blocking; exceptions arrive wrapped in
                // TargetInvocationException.
                var m = t.GetMethod(handler, All | BindingFlags.DeclaredOnly);
                if (m != null) return Answer(answer, () => m.Invoke(o, new object[] { null, EventArgs.Empty }));
            }
            throw new MissingMethodException(o.GetType().Name, handler);
        }

        /// <summary>Types text into a grid's cell as a user does (row -1: the new-item row, the last), through the grid's editor.</summary>
        public static void Type(DevExpress.XtraGrid.Views.Grid.GridView view, int row, string field, string text)
        {
            // The grid control must host exactly one DataGridView; the cell is the one whose
            // column's Tag is the view's column for field.
            var g = view.GridControl.Controls.OfType<DataGridView>().Single();
            // Row -1 maps to the last row; with 4 rows that is index 3.
            g.CurrentCell = g.Rows[row < 0 ? g.Rows.Count - 1 : row].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == view.Columns[field]);
            // BeginEdit(true) selects the cell's text; if editing can't start, typing stops with
            // an exception naming the field.
            if (!g.BeginEdit(true)) throw new InvalidOperationException(field + " can't be typed");
            g.EditingControl.Text = text;
            // EndEdit commits the typed text, and DoEvents runs the messages that queues before
            // the test reads the grid.
            g.EndEdit();
            Application.DoEvents();
        }

        /// <summary>Runs action; each modal form it opens is read and closed with answer. Returns their texts.</summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            // A WinForms Timer ticks on the UI thread's message loop, so it fires while a modal
            // dialog's own loop runs inside action.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list of modal forms is copied first because closing forms changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The recorded text is every string field's value, then the caption, then the
                    // type name, so tests can match a message or a form type such as PreviewForm.
                    seen.Add(string.Join(" ", f.GetType().GetFields(All).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))) + " " + f.Text + " " + f.GetType().Name);
                    // Setting DialogResult on a modal form ends its ShowDialog with that value.
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            // The timer is stopped and disposed even if action throws, so it can't close dialogs
            // of a later test.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }

    [Collection("eFactor")]
    public class EFactorFormsTests
    {
        [Fact]
        public void LoginFormLetsTheAdminInAndRefusesAWrongPassword()
        {
            using (var fm = new fmLogin())
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "textBoxUserName").Text = "admin";
                Ui.Get<TextEdit>(fm, "textBoxUserPassword").Text = "admin";
                // No dialog may appear on success, and the form closes with OK and user 1 in
                // obData.
                Assert.Empty(Ui.Click(fm, "btnInput_Click"));
                Assert.Equal(DialogResult.OK, fm.DialogResult);
                Assert.Equal((short)1, fm.obData.SnUser);
            }
            using (var fm = new fmLogin())
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "textBoxUserName").Text = "admin";
                Ui.Get<TextEdit>(fm, "textBoxUserPassword").Text = "wrong";
                // A wrong password shows exactly one message and doesn't return OK; an empty one
                // shows a message asking for the password.
                Assert.Single(Ui.Click(fm, "btnInput_Click"));
                Assert.NotEqual(DialogResult.OK, fm.DialogResult);

                Ui.Get<TextEdit>(fm, "textBoxUserPassword").Text = "";
                Assert.Contains(Ui.Click(fm, "btnInput_Click"), m => m.Contains("گذرواژه را وارد نمایید"));
            }
        }

        [Fact]
        public void UnitsFormAddsEditsAndDeletesAUnit()
        {
            using (var list = new fmEntityUnits())
            {
                list.Show();
                var obData = Ui.Get<cEntityUnits>(list, "obData");
                var bs = Ui.Get<BindingSource>(list, "bs");
                object sn;
                // Both edit forms share the list's obData, and the list's BindingSource is then
                // checked for the edit and the delete.
                using (var up = new fmEntityUnitUpdate(obData) { TypeCall = 1, Sn = 0 })
                {
                    up.Show();
                    Ui.Get<TextEdit>(up, "textBoxCode").Text = "9101";
                    // Save is disabled while only the code is filled in.
                    Assert.False(Ui.Get<SimpleButton>(up, "btnSave").Enabled);
                    Ui.Get<TextEdit>(up, "textBoxsName").Text = "بسته";
                    Assert.Empty(Ui.Click(up, "btnSave_Click"));
                    Assert.Equal(DialogResult.OK, up.DialogResult);
                    // The serial the add produced is read from the form and reused for the edit
                    // and the delete.
                    sn = up.Sn;
                }
                using (var up = new fmEntityUnitUpdate(obData) { TypeCall = 2, Sn = sn })
                {
                    up.Show();
                    Assert.Equal("بسته", Ui.Get<TextEdit>(up, "textBoxsName").Text);
                    Ui.Get<TextEdit>(up, "textBoxsName").Text = "بسته بزرگ";
                    Assert.Empty(Ui.Click(up, "btnSave_Click"));
                }
                // btnDel_Click acts on the current position, so the list is first moved to this
                // unit; its confirmation is answered Yes.
                bs.Position = bs.Find("Sn", sn);
                Assert.Equal("بسته بزرگ", ((DataRowView)bs.Current)["sName"]);

                Ui.Click(list, "btnDel_Click", DialogResult.Yes);
                Assert.Equal(-1, bs.Find("Sn", sn));
            }
        }

        [Fact]
        public void CustomerFormSavesANewCustomerAndNeedsItsCodeAndName()
        {
            var obData = new cCustomer { dtTarget = cVariable.dsBaseData.dtCustomer };
            obData.GetData(cVariable.dsBaseData.dtCustomer);
            using (var up = new fmCustomerUpdate(obData) { TypeCall = 1, Sn = 0 })
            {
                up.Show();
                Ui.Get<TextEdit>(up, "textBoxsName").Text = "سارا";
                // Save is disabled while the code is empty, even with a name typed.
                Assert.False(Ui.Get<SimpleButton>(up, "btnSave").Enabled);
                Ui.Get<TextEdit>(up, "textBoxsCode").Text = "C-77";
                Ui.Get<TextEdit>(up, "textBoxsFamily").Text = "نوری";
                Ui.Get<TextEdit>(up, "textBoxNationalCode").Text = "0012345679";
                Assert.Empty(Ui.Click(up, "btnSave_Click"));
                Assert.Equal(DialogResult.OK, up.DialogResult);
                Assert.Equal("سارا نوری", cSetRef.GetCustomerName((int)up.Sn));
            }
        }

        [Fact]
        public void DashboardDrawsItsFourCharts()
        {
            FmRptDashboard fm = null;
            // The form is built inside Answer so any dialog raised while it loads is closed and
            // recorded, and Empty requires none.
            Assert.Empty(Ui.Answer(DialogResult.OK, () => fm = new FmRptDashboard()));
            using (fm)
            {
                fm.Show();
                foreach (string panel in new[] { "panelPieChartSending", "panelBarChart", "panel10Customer", "panelTop10Good" })
                {
                    // Each panel must hold exactly one child, the chart, which is drawn into a
                    // 400×200 bitmap so its drawing code runs; the check is that nothing throws.
                    Control chart = Ui.Get<PanelControl>(fm, panel).Controls.Cast<Control>().Single();
                    using (var bmp = new System.Drawing.Bitmap(400, 200))
                        chart.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, 400, 200));
                }
            }
        }

        [Fact]
        public void InvoiceLinesReportListsTheSavedLines()
        {
            FmRptDetail fm = null;
            // Set before the form is built, with the grid-column catalogue reloaded, so the
            // other-tax column starts hidden.
            cVariable.bEntityOtherTaxEnable = false;
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("GridColumns", alrato.Global.cVariable.dsGlobal.dtGridColumns, false);
            Assert.Empty(Ui.Answer(DialogResult.OK, () => fm = new FmRptDetail()));
            using (fm)
            {
                fm.Show();
                // The other taxes' columns show only where the settings enable them.
                Assert.False(Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "GridViewData").Columns["odam"].Visible);
                // Dates in year/month/day form over a wide range, so invoices saved by other tests
                // fall inside it and the list isn't empty.
                Ui.Get<TextEdit>(fm, "EditDateMin").Text = "1300/01/01";
                Ui.Get<TextEdit>(fm, "EditDateMax").Text = "1500/12/29";
                Assert.Empty(Ui.Click(fm, "btnRefresh_Click"));
                Assert.NotEqual(0, Ui.Get<BindingSource>(fm, "bs").Count);
            }
        }

        [Fact]
        public void InvoicePrintsThroughItsReportFile()
        {
            // Print formats, company 1 and customers are loaded into shared tables before
            // printing; the invoice is saved with no detail table.
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("PrintFormatTbl", alrato.DeskTop.Cmn.cVariable.dsCmnData.dtPrintFormat);
            new cCompany().GetData(cVariable.dsBaseData.dtCompany, 1);
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "P-1";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, null);
            int sn = (int)factor.Sn;

            // fmFactor's print button: the format dialog (kept at the default format), then the preview.
            using (var fm = new fmFactor(0))
            {
                fm.Show();
                var bs = Ui.Get<BindingSource>(fm, "bs");
                bs.Position = bs.Find("Sn", sn);
                Assert.Equal(sn, (int)((DataRowView)bs.Current)["Sn"]);
                // Cancel answers every dialog the print opens; at least one must be a form whose
                // type name ends in PreviewForm.
                Assert.Contains(Ui.Click(fm, "btnPrint_Click", DialogResult.Cancel), m => m.EndsWith("PreviewForm"));
            }
            // The report parameter psNumber is still in the shared frxParameter after the form
            // closes and holds the invoice number.
            Assert.Equal("P-1", alrato.DeskTop.Cmn.cVariable.frxParameter["psNumber"]);
        }

        [Fact]
        public void ChangeStatusFormSetsTheInvoiceNotSentInTheTaxSystem()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "S-1";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, null);
            // Marks the invoice as sent successfully, which sets bit value 8 in iBitTaxSystem, as
            // the next assert checks.
            factor.UpdateData((byte)eLogType.FactorControlSuccessSentInSystem, factor.Sn, 0, null);
            var ds = new dsFactor();
            factor.GetData(0, ds.dt, "S-1", "S-1", 0, 99999999, 0, 0, 0);
            Assert.Equal(8, (byte)ds.dt.Rows[0]["iBitTaxSystem"] & 8);
            using (var fm = new fmFactorChangeStatus(ds.dt.DefaultView[0], factor))
            {
                fm.Show();
                // Save starts disabled; with the control box checked and status index 0 chosen,
                // saving clears bit value 8, as the last assert shows.
                Assert.False(Ui.Get<SimpleButton>(fm, "btnSave").Enabled);
                Ui.Get<CheckEdit>(fm, "cBoxControl").Checked = true;
                Ui.Get<RadioGroup>(fm, "cBoxStatusInSystem").SelectedIndex = 0;
                Assert.Empty(Ui.Click(fm, "btnSave_Click"));
                Assert.Equal(DialogResult.OK, fm.DialogResult);
            }
            factor.GetData(0, ds.dt, "S-1", "S-1", 0, 99999999, 0, 0, 0);
            Assert.Equal(0, (byte)ds.dt.Rows[0]["iBitTaxSystem"] & 8);
        }

        /// <summary>
        /// Loads customers, then saves invoice sNumber for customer 1 with lines for goods 1 and 3,
        /// 2×1000 + 1×700 = 2700 before tax; returns the cFactor holding the new Sn.
        /// </summary>
        static cFactor SavedInvoice(string sNumber)
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = sNumber;
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, EFactorDataTests.Lines((1, 2, 1000), (3, 1, 700)));
            return factor;
        }

        [Fact]
        public void AnalyticalReportPivotsTheYearsLines()
        {
            SavedInvoice("A-1");
            fmRptAnalyze fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => fm = new fmRptAnalyze()));
            using (fm)
            {
                fm.Show();
                // The pivot data the form builds while loading must include the invoice A-1 just
                // saved.
                Assert.Contains(Ui.Get<alrato.DeskTop.eFactor.DataSets.dsRptAnalyze>(fm, "dsRpt").dt.Rows.Cast<DataRow>(), r => (string)r["sNumber"] == "A-1");
            }
        }

        [Fact]
        public void SentDataFormShowsTheInvoiceAsTheTaxSystemGetsIt()
        {
            var factor = SavedInvoice("D-1");
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("GridColumns", alrato.Global.cVariable.dsGlobal.dtGridColumns);
            fmeFactorSendData fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => fm = new fmeFactorSendData((int)factor.Sn, factor)));
            using (fm)
            {
                fm.Show();
                var dtM = Ui.Get<DataTable>(fm, "dtM");
                // dtM holds name/value rows, where the row named inno carries the invoice number;
                // dtD has one row per line, and the detail grid starts with sstid.
                Assert.Equal("D-1", dtM.Select("sName='inno'").Single()["sValue"]);
                Assert.Equal(2, Ui.Get<DataTable>(fm, "dtD").Rows.Count);
                Assert.Equal("sstid", Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "GridViewDetail").Columns[0].FieldName);
            }
        }

        [Fact]
        public void TaxpayerLookupShowsTheTaxSystemsRecordOrSaysItIsMissing()
        {
            // The tax ID and private key are set in globals before the lookup form is built.
            alrato.Global.cVariable.IDTax = "A1B2C3";
            alrato.Global.cVariable.PrivateKey = "company-key";
            fmeInformation fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => fm = new fmeInformation(3, "10101234567")));
            using (fm)
            {
                Assert.Equal("شرکت نمونه بازرگانی", Ui.Get<TextEdit>(fm, "EditNameTrade").Text);
                Assert.Equal("1111111111", fm.CustomerData.PostalcodeTaxpayer);
            }
            // For the second number the form is built and disposed inside Answer, and one recorded
            // message must contain the "not found" text.
            Assert.Contains(Ui.Answer(DialogResult.OK, () => new fmeInformation(3, "99999999999").Dispose()), m => m.Contains("پیدا نشد"));
        }

        [Fact]
        public void PaymentFormSavesAYearsPaymentAndRefusesAnEmptyDate()
        {
            // Saves a financial year row first; its serial is passed to the payment form as
            // SnDetail.
            var obData = new cFinancialCompany { SnUserFinancial = 1, iDate = 14030101, Price = 5000000 };
            obData.UpdateData(1, 2, 0);
            int snYear = (int)obData.Sn;
            using (var fm = new FmFinancialPayUpdate(obData) { TypeCall = 1, Sn = 0, SnDetail = snYear, iYear = 1403 })
            {
                fm.Show();
                // With the date left empty, saving shows a message naming the date and the form
                // isn't closed with OK.
                Assert.Contains(Ui.Click(fm, "btnSave_Click"), m => m.Contains("تاریخ"));
                Assert.NotEqual(DialogResult.OK, fm.DialogResult);

                Ui.Get<TextEdit>(fm, "EditDate").Text = "1403/02/10";
                Ui.Get<TextEdit>(fm, "textBoxPrice").Text = "2000000";
                Assert.Empty(Ui.Click(fm, "btnSave_Click"));
                Assert.Equal(DialogResult.OK, fm.DialogResult);
            }
            var pays = new DataTable();
            // Reads the year's payments back: exactly one, for the 2000000 typed.
            obData.FinancialPay(pays, snYear);
            Assert.Equal(2000000m, pays.Rows.Cast<DataRow>().Single()["Price"]);
        }

        [Fact]
        public void GoodsFormSavesAGoodWithItsUnit()
        {
            var obData = new cEntitys { dtTarget = cVariable.dsBaseData.dtEntitys };
            obData.GetData(cVariable.dsBaseData.dtEntitys);
            new cEntityUnits().GetData(cVariable.dsBaseData.dtEntityUnits);
            using (var fm = new fmEntityUpdate(obData) { TypeCall = 1, Sn = 0 })
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "textBoxsCode").Text = "G-9";
                Assert.False(Ui.Get<SimpleButton>(fm, "btnSave").Enabled);
                Ui.Get<TextEdit>(fm, "textBoxsName").Text = "دفتر";
                Ui.Get<TextEdit>(fm, "textBoxsCodeGlobal").Text = "2330001234581";
                Ui.Get<TextEdit>(fm, "textBoxTaxRate").Text = "10";
                // Unit 1 comes from the units table loaded above and is set as a short.
                Ui.Get<LookUpEdit>(fm, "DBUnit").EditValue = (short)1;
                Assert.Empty(Ui.Click(fm, "btnSave_Click"));
                Assert.Equal(DialogResult.OK, fm.DialogResult);
                // The saved good is found in the shared goods table by the serial the form
                // reports.
                var row = cVariable.dsBaseData.dtEntitys.Select("Sn=" + fm.Sn).Single();
                Assert.Equal("دفتر", row["sName"]);
                Assert.Equal(1, Convert.ToInt32(row["SnUnit"]));
            }
        }

        [Fact]
        public void GroupOperationConfirmsTheListedInvoices()
        {
            var factor = SavedInvoice("G-1");
            // Goods and title values are loaded into shared tables before the form opens.
            new cEntitys().GetData(cVariable.dsBaseData.dtEntitys);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("TitleValues", cVariable.dsBaseData.dtTitleValues);
            fmGroupingOp fm = null;
            // As the run line's "group confirmation" opens it.
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new fmGroupingOp { TypeCallForm = 2 }; fm.Show(); }));
            using (fm)
            {
                Ui.Get<TextEdit>(fm, "textBoxsNumberMin").Text = "G-1";
                Ui.Get<TextEdit>(fm, "textBoxsNumberMax").Text = "G-1";
                // Fetching the range G-1 to G-1 lists just this invoice, and the operation box
                // shows the confirm choice.
                Assert.Empty(Ui.Click(fm, "btnCall_Click"));
                Assert.Equal(1, Ui.Get<BindingSource>(fm, "bs").Count);
                Assert.Equal("تایید", Ui.Get<LookUpEdit>(fm, "DBTypeOp").Text);
                // Running asks one question, answered Yes; the invoice then reads as confirmed.
                Assert.Single(Ui.Click(fm, "btnRun_Click", DialogResult.Yes));
            }
            var ds = new dsFactor();
            factor.GetData(0, ds.dt, "G-1", "G-1", 0, 99999999, 0, 0, 0);
            Assert.Equal("تایید شده", ds.dt.Rows[0]["sStatus"]);
        }
    }
}
