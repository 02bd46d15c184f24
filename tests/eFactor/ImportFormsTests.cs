using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    [Collection("eFactor")]
    public class ImportFormsTests
    {
        /// <summary>Runs action; each modal form it opens is handed to read, then closed with answer.</summary>
        static void Modal(DialogResult answer, Action action, Action<Form> read)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    read(f);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Loads a sample file of tests/eFactor into the domestic Excel import and saves it;
        /// returns the messages of the rows the import refused.</summary>
        static DataRow[] Import(string sample)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root);
            var obCmn = alrato.DeskTop.DataLayer.cVariable.obCmn;
            obCmn.GetCmnData("ImportDataTbl", cVariable.dsBaseData.dtImportData);
            obCmn.GetCmnData("ImportDataColumnsTbl", cVariable.dsBaseData.dtImportDataColumns);
            obCmn.BasicInformation("ImportExcelColumnsMap", cVariable.dsBaseData.dtImportExcelColumnsMap);
            DataRow[] refused = { };
            using (var fm = new fmImportData(1))
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "EditFileName").Text = Path.Combine(root, "tests", "eFactor", sample);
                Assert.Empty(Ui.Click(fm, "btnLoad_Click"));
                Assert.True(Ui.Get<SimpleButton>(fm, "btnSave").Enabled);
                Modal(DialogResult.Yes, () => Ui.Click(fm, "btnSave_Click"), f =>
                {
                    if (f is fmShowMessageError)
                        refused = ((DataTable)Ui.Get<BindingSource>(f, "bs").DataSource).Select();
                });
            }
            return refused;
        }

        static dsFactor List(string sNumberMin, string sNumberMax)
        {
            var ds = new dsFactor();
            new cFactor().GetData(0, ds.dt, sNumberMin, sNumberMax, 0, 99999999, 0, 0, 0);
            return ds;
        }

        [Fact]
        public void ExcelFileOfTwoInvoicesIsImported()
        {
            Assert.Empty(Import("ImportInvoices.xlsx"));
            var dt = List("X-101", "X-102").dt;
            Assert.Equal(new[] { "X-101", "X-102" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["sNumber"]));
            Assert.Equal(2695m, dt.Rows[0]["NetPrice"]);
            Assert.Equal(14030510, dt.Rows[0]["iDate"]);
        }

        [Fact]
        public void ImportRefusesARowWhoseGoodIsUnknownAndKeepsTheOthers()
        {
            var refused = Import("ImportBadRow.xlsx");
            Assert.Equal("X-202", refused.Single()["sNumber"]);
            Assert.Equal("کالا با این کد پیدا نشد", refused.Single()["sMessage"]);
            Assert.Equal(new[] { "X-201" }, List("X-201", "X-202").dt.Rows.Cast<DataRow>().Select(r => (string)r["sNumber"]));
        }
    }
}
