using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    [Collection("eFactor")]
    public class ImportFormsTests
    {
        /// <summary>Runs action; each modal form it opens is handed to read once, then closed with answer.</summary>
        static void Modal(DialogResult answer, Action action, Action<Form> read)
        {
            var timer = new Timer { Interval = 50 };
            var seen = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    if (!seen.Add(f)) continue;
                    read(f);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Runs a handler of the form (without Ui.Click's own answering of the boxes).</summary>
        static Action Run(object o, string handler) => () =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>Loads the rows of an import mode (for an Excel one, a sample file of tests/eFactor) and
        /// saves them; returns the messages of the rows the import refused.</summary>
        static DataRow[] Import(byte iTypeCall, string sample)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root);
            var obCmn = alrato.DeskTop.DataLayer.cVariable.obCmn;
            obCmn.GetCmnData("ImportDataTbl", cVariable.dsBaseData.dtImportData);
            obCmn.GetCmnData("ImportDataColumnsTbl", cVariable.dsBaseData.dtImportDataColumns);
            obCmn.BasicInformation("ImportExcelColumnsMap", cVariable.dsBaseData.dtImportExcelColumnsMap);
            DataRow[] refused = { };
            using (var fm = new fmImportData(iTypeCall))
            {
                fm.Show();
                if (sample != null) Ui.Get<TextEdit>(fm, "EditFileName").Text = Path.Combine(root, "tests", "eFactor", sample);
                Assert.Empty(Ui.Click(fm, "btnLoad_Click"));
                Assert.True(Ui.Get<SimpleButton>(fm, "btnSave").Enabled);
                Modal(DialogResult.Yes, Run(fm, "btnSave_Click"), f =>
                {
                    if (f is fmShowMessageError)
                        refused = ((DataTable)Ui.Get<BindingSource>(f, "bs").DataSource).Select();
                });
            }
            return refused;
        }

        /// <summary>fmFactor in a mode (0 management) listing the invoices numbered sNumberMin..sNumberMax.</summary>
        internal static fmFactor Listed(string sNumberMin, string sNumberMax, byte typeCall = 0)
        {
            fmFactor fm = null;
            Assert.Empty(Ui.Answer(DialogResult.OK, () => { fm = new fmFactor(typeCall); fm.Show(); }));
            Ui.Get<TextEdit>(fm, "textBoxsNumberMin").Text = sNumberMin;
            Ui.Get<TextEdit>(fm, "textBoxsNumberMax").Text = sNumberMax;
            Ui.Get<TextEdit>(fm, "textBoxDateMin").Text = "1300/01/01";
            Ui.Get<TextEdit>(fm, "textBoxDateMax").Text = "1500/12/29";
            Assert.Empty(Ui.Click(fm, "btnCall_Click"));
            return fm;
        }

        internal static DataRowView[] Rows(fmFactor fm) => Ui.Get<BindingSource>(fm, "bs").Cast<DataRowView>().ToArray();

        [Fact]
        public void ExcelFileOfTwoInvoicesIsImported()
        {
            Assert.Empty(Import(1, "ImportInvoices.xlsx"));
            using (var fm = Listed("X-101", "X-102"))
            {
                Assert.Equal(new[] { "X-101", "X-102" }, Rows(fm).Select(r => (string)r["sNumber"]));
                Assert.Equal((2695m, 14030510), ((decimal)Rows(fm)[0]["NetPrice"], (int)Rows(fm)[0]["iDate"]));
            }
        }

        [Fact]
        public void CorrectiveFileCorrectsOnlyAnInvoiceRegisteredInTheTaxSystem()
        {
            Assert.Empty(Import(1, "ImportCorrective.xlsx")); // as ImportInvoices.xlsx's two
            int sn;
            using (var fm = Listed("X-301", "X-301"))
                sn = (int)Rows(fm).Single()["Sn"];
            var factor = new cFactor();
            factor.UpdateData(4, sn, 0, null);
            factor.eFactorUpdate(22, sn, "A11111TAXX1", "uid-x1", Guid.NewGuid().ToString(), "", "", "");
            factor.UpdateData(8, sn, 0, null);

            var refused = Import(4, "ImportCorrective.xlsx");
            Assert.NotEmpty(refused);
            Assert.All(refused, r => Assert.Equal("X-302", r["sNumber"]));
            using (var fm = Listed("X-301", "X-301"))
            {
                var corrective = Rows(fm).Single(r => Convert.ToInt32(r["iTypeFactor"]) == 2);
                Assert.Equal((2695m, 14030510), ((decimal)corrective["NetPrice"], (int)corrective["iDateMain"]));
            }
        }

        [Fact]
        public void ImportRefusesARowWhoseGoodIsUnknownAndKeepsTheOthers()
        {
            var refused = Import(1, "ImportBadRow.xlsx");
            Assert.Equal("X-202", refused.Single()["sNumber"]);
            Assert.Equal("کالا با این کد پیدا نشد", refused.Single()["sMessage"]);
            using (var fm = Listed("X-201", "X-202"))
                Assert.Equal(new[] { "X-201" }, Rows(fm).Select(r => (string)r["sNumber"]));
        }

        [Fact]
        public void AutomaticImportTakesTheInvoicesOfTheCompanysOwnView()
        {
            var main = new SqlConnectionStringBuilder(alrato.Global.cVariable.ConnectionString.ToString());
            var local = new SqlConnectionStringBuilder(main.ConnectionString) { InitialCatalog = "SalesSystem" };
            foreach (var (cs, sql) in new[] {
                (local, "CREATE TABLE Sales (sNumber nvarchar(30), iDate nvarchar(10), sCodeCustomer nvarchar(20), sCodeEntity nvarchar(20), Few float, UnitPrice float)"),
                (local, "CREATE VIEW vSales AS SELECT sNumber, iDate, sCodeCustomer, sCodeEntity, Few, UnitPrice FROM Sales"),
                (local, "INSERT INTO Sales VALUES (N'W-1', N'1403/06/01', N'1002', N'101', 4, 250)"),
                (main, "UPDATE dbo.Company SET AddressServer = @s, DataBaseName = @d, UserName = @u, UserPassword = @p WHERE Sn = 1") })
                using (var conn = new SqlConnection(cs.ConnectionString))
                using (var cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@s", main.DataSource);
                    cmd.Parameters.AddWithValue("@d", "SalesSystem");
                    cmd.Parameters.AddWithValue("@u", main.UserID);
                    cmd.Parameters.AddWithValue("@p", main.Password);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            new cCompany().GetData(cVariable.dsBaseData.dtCompany, 1);
            alrato.Global.cVariable.IntermediaryView = "vSales";
            Import(3, null);
            using (var fm = Listed("W-1", "W-1"))
                Assert.Equal(1100m, Rows(fm).Single()["NetPrice"]);
        }

        [Fact]
        public void ValidationShowsTheMessageOfAnInvoiceWithoutLinesAndOpensTheInvoice()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "V-1";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, null);
            int sn = (int)factor.Sn;
            object opened = null;
            (string, string) shown = default;
            using (var fm = Listed("V-1", "V-1"))
                Modal(DialogResult.No, Run(fm, "btnControls_Click"), f =>
                {
                    if (!(f is fmShowMessageError)) return;
                    var row = (DataRowView)Ui.Get<BindingSource>(f, "bs").Current;
                    shown = ((string)row["sNumber"], (string)row["sMessage"]);
                    Modal(DialogResult.OK, Run(f, "btnShowFactor_Click"), up => opened = (up as fmFactorUpdate)?.Sn);
                });
            Assert.Equal(("V-1", "فاکتور ردیف ندارد"), shown);
            Assert.Equal(sn, opened);
        }

        [Fact]
        public void NewInvoiceOpensWithThePatternChosenInFmPattern()
        {
            var patterns = cVariable.dsBaseData.dtPatternsCompany;
            patterns.Rows.Add((byte)1, "فروش - نوع اول", (byte)1, (byte)1);
            patterns.Rows.Add((byte)7, "صادرات", (byte)1, (byte)7);
            try
            {
                using (var fm = Listed("N-1", "N-1"))
                    Modal(DialogResult.OK, Run(fm, "BtnNew_Click"), f =>
                    {
                        if (!(f is FmPattern)) return;
                        Ui.Get<RadioGroup>(f, "rgPattern").SelectedIndex = 1;
                        Ui.Click(f, "btnSave_Click");
                    });
                using (var up = Application.OpenForms.OfType<fmFactorUpdate>().Single())
                    Assert.Equal((byte)7, Ui.Get<byte>(up, "_iPattern"));
            }
            finally { patterns.Rows.Clear(); }
        }
    }
}
