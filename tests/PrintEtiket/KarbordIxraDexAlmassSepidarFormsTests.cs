using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket;
using PrintEtiket.Almass;
using PrintEtiket.IxraDex;
using PrintEtiket.KarbordComputer;
using PrintEtiket.Model;
using PrintEtiket.Model.Almass;
using PrintEtiket.Model.IxraDex;
using PrintEtiket.Model.KarbordComputer;
using PrintEtiket.Sepidar;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// The KarbordComputer, IxraDex, Almass and Sepidar label forms opened as Program.Main opens
    /// them: rows loaded from the input given (none for input that matches nothing), the selection
    /// kept by "فیلتر انتخابی", then the labels previewed and printed as page images.
    /// </summary>
    [Collection("PrintEtiket")]
    public class KarbordIxraDexAlmassSepidarFormsTests
    {
        readonly EtiketFixture fx;

        public KarbordIxraDexAlmassSepidarFormsTests(EtiketFixture fixture)
        {
            fx = fixture;
        }

        static GridView Grid(Form form) => Ui.Field<GridView>(form, "gridView1");

        static void Open(Form form)
        {
            form.Show();
            // Loading or printing before the formats lookup selects its first item would run with
            // no format.
            Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
        }

        static void KeepRows(Form form, params int[] rows)
        {
            // Clearing first means button1_Click keeps only the given rows.
            Grid(form).ClearSelection();
            foreach (var row in rows) Grid(form).SelectRow(row);
            Ui.Click(form, "button1_Click");
        }

        static void AssertPrints(Form form, int labels)
        {
            // Dialogs report "Preview:N" and "Images:N", where N must equal the number of kept
            // labels.
            Assert.Contains("Preview:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPreview_Click")));
            Assert.Contains("Images:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click")));
        }

        /// <summary>A one-sheet .xlsx of the given rows (text cells from column A).</summary>
        static string Xlsx(params string[][] rows)
        {
            // A unique temp name keeps runs from sharing a file; the caller deletes it.
            var xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            const string rel = "http://schemas.openxmlformats.org/";
            // Rows are 1-based (rows[0] is row 1), and 'A' + c gives letters only up to Z; the
            // widest row here has 14 cells, A to N. Inline strings need no shared-strings part.
            var sheet = string.Concat(rows.Select((r, i) => $"<row r=\"{i + 1}\">" + string.Concat(r.Select((v, c) =>
                $"<c r=\"{(char)('A' + c)}{i + 1}\" t=\"inlineStr\"><is><t>{v}</t></is></c>")) + "</row>"));
            // These five parts are the content types, the root relationship, the workbook, its
            // link to the one sheet, and the sheet itself.
            using (var zip = ZipFile.Open(xlsx, ZipArchiveMode.Create))
                foreach (var part in new Dictionary<string, string>
                {
                    ["[Content_Types].xml"] = $"<Types xmlns=\"{rel}package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                    ["_rels/.rels"] = $"<Relationships xmlns=\"{rel}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{rel}officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                    ["xl/workbook.xml"] = $"<workbook xmlns=\"{rel}spreadsheetml/2006/main\" xmlns:r=\"{rel}officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                    ["xl/_rels/workbook.xml.rels"] = $"<Relationships xmlns=\"{rel}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{rel}officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                    ["xl/worksheets/sheet1.xml"] = $"<worksheet xmlns=\"{rel}spreadsheetml/2006/main\"><sheetData>{sheet}</sheetData></worksheet>"
                })
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
            return xlsx;
        }

        [Fact]
        public void KarbordComputerLoadsADocumentPrintsAndCountsThePrints()
        {
            fx.UseDatabase("KarbordComputer");
            fx.UseFormat("KarbordComputer");
            using (var form = new FrmChapKarbordComputer(true, 0))
            {
                Open(form);
                Ui.Field<LookUpEdit>(form, "cboInv").EditValue = "1";
                Ui.Field<LookUpEdit>(form, "cboMod").EditValue = "101";
                Ui.Field<TextEdit>(form, "txtDocNo").Text = "999";
                // Document 999 matches nothing, so the grid stays empty.
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Receipt 300 of warehouse 1: three rows are entries (101), one an exit (201).
                Ui.Field<TextEdit>(form, "txtDocNo").Text = "300";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(3, Grid(form).RowCount);
                // Rows 0 and 2 are kept and row 1 is left out, which the print counts below show.
                KeepRows(form, 0, 2);
                AssertPrints(form, 2);
                // The printed rows count one print each; the reload shows all three again.
                Ui.Pump(() => Grid(form).RowCount == 3);
                // Only the two printed rows gain a count, so the counts for the three reloaded
                // rows read 1, 0, 1.
                Assert.Equal(new[] { 1, 0, 1 }, Ui.Field<List<DocH>>(form, "_docHList").Select(x => x.PrintCount));
            }
        }

        [Fact]
        public void IxraDexImportsTheRowsOfAnExcelSheetAndPrints()
        {
            // A header row alone yields no grid rows.
            var empty = Xlsx(new[] { "بارکد" });
            // The Persian-digit barcode is expected back as "11001", and column N as Prop1Id 5;
            // the row with no barcode is skipped, so three data rows give two grid rows.
            var sheet = Xlsx(new[] { "بارکد" },
                new[] { "۱۱۰۰۱", "K1", "میز", "R1", "", "چوبی", "قهوه ای", "", "", "", "", "", "", "۵" },
                new[] { "", "K9", "بدون بارکد" },
                new[] { "11002", "K2", "صندلی", "R1", "", "فلزی" });
            fx.UseFormat("IxraDex");
            using (var form = new FrmChapIxraDex(true, 0))
            {
                Open(form);
                Ui.Field<OpenFileDialog>(form, "openFileDialog1").FileName = empty;
                // Only the row count is checked for the empty sheet, not its dialogs.
                Ui.Dialogs(form, () => Ui.Click(form, "ImportExcel"));
                Assert.Equal(0, Grid(form).RowCount);

                Ui.Field<OpenFileDialog>(form, "openFileDialog1").FileName = sheet;
                Assert.Equal(new[] { "MessageBoxForm:پیام" }, Ui.Dialogs(form, () => Ui.Click(form, "ImportExcel")));
                Assert.Equal(2, Grid(form).RowCount);
                var first = (IxraDexExcel)Grid(form).GetRow(0);
                // Prop2 takes the sheet's text while Prop2Id stays null.
                Assert.Equal(("11001", "قهوه ای", 5L, null), (first.BarcodeSerial, first.Prop2, first.Prop1Id, first.Prop2Id));
                AssertPrints(form, 2);
            }
            File.Delete(empty);
            File.Delete(sheet);
        }

        [Fact]
        public void AlmassFindsTheWarehouseAndReceiptLoadsItsSerialsAndPrints()
        {
            fx.UseDatabase("Almass");
            fx.UseFormat("Almass");
            using (var form = new FrmChapAlmass(true, 0))
            {
                Open(form);
                // F1 on the warehouse code opens a two-row search, and the chosen warehouse's name
                // fills lblAnbarName.
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(form, () => Ui.Key(form, "txtAnbarCode_KeyDown", Keys.F1)));
                Assert.Equal("انبار اصلی", Ui.Field<Label>(form, "lblAnbarName").Text);
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Warehouse 10 has one receipt (55, three serials) and one issue (70).
                Assert.Equal(new[] { "Search:1" }, Ui.Dialogs(form, () => Ui.Key(form, "txtResidCode_KeyDown", Keys.F1)));
                Assert.Equal("55", Ui.Field<TextEdit>(form, "txtResidCode").Text);
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(3, Grid(form).RowCount);
                // The row order follows the serials: row 1 is the second serial.
                Assert.Equal("P1000002", ((InvDocSerial)Grid(form).GetRow(1)).Barcode);
                KeepRows(form, 1, 2);
                AssertPrints(form, 2);
            }
        }

        [Fact]
        public void SepidarLoadsReceiptItemsWithTheirImagesAndPrints()
        {
            fx.UseDatabase("Sepidar");
            fx.UseFormat("Sepidar");
            using (var form = new FrmChapSepidar(true, 0))
            {
                Open(form);
                Ui.Field<TextEdit>(form, "txtReceiptNo").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Receipt 900: two items, the first with its image in the database.
                Ui.Field<TextEdit>(form, "txtReceiptNo").Text = "900";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);
                // The images menu opens FrmShowImage only for the item that has an image.
                Assert.Equal(new[] { "FrmShowImage:پیراهن" }, Ui.Dialogs(form, () => Ui.Field<BarSubItem>(form, "bsiKalaImages").PerformClick()));
                AssertPrints(form, 2);
            }
        }
    }

    /// <summary>
    /// The program's start (Program.Main): the trial dialog, then, going on as a trial, the form of
    /// the software Setting.ini names. A class of its own: Main ends with Application.Exit.
    /// </summary>
    [Collection("PrintEtiket")]
    public class ProgramStartTests
    {
        readonly EtiketFixture fx;

        public ProgramStartTests(EtiketFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void TheStartShowsTheTrialThenTheFormOfTheSoftwareSet()
        {
            fx.UseDatabase("Sepidar");
            var ini = new IniFile(Application.StartupPath + "\\Setting.ini");
            // Main opens the form of the software whose enum value is stored here; the finally
            // block writes "0" back so later tests start clean.
            ini.IniWriteValue("Params", "InvSoftWare", ((int)MyEnums.InvSoftWare.Sepidar).ToString());
            // A fresh trial: its files go to the application data folder (empty special folders).
            var trial = Path.Combine(Path.GetTempPath(), "trial-" + Guid.NewGuid().ToString("N"));
            // The trial files go to a new directory no earlier run used, where the lock-file check
            // at the end finds them.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", trial);
            var seen = new List<string>();
            // Main runs its own message loops on this thread, so a Forms timer ticking every 50 ms
            // answers the forms from inside them.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The snapshot from ToList is needed because clicking or closing changes OpenForms
                // during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name == "TrialForm" || f.Name.StartsWith("FrmChap"))).ToList())
                {
                    seen.Add(form.GetType().Name);
                    // Clicking the OK button goes on as a trial; a form without one is closed so
                    // that Main can end.
                    var go = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK);
                    if (go != null) go.PerformClick(); else form.Close();
                }
            };
            timer.Start();
            try
            {
                // Main is a non-public static method, so it is reached by reflection; passing null
                // arguments requires a Main with no parameters.
                typeof(FrmChapSepidar).Assembly.GetType("PrintEtiket.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
                ini.IniWriteValue("Params", "InvSoftWare", "0");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
            // The order matters: the trial form comes first, then the Sepidar form.
            Assert.Equal(new[] { "TrialForm", "FrmChapSepidar" }, seen);
            Assert.True(File.Exists(Path.Combine(trial, "SoftwareLock", "PrintEtiket", "RegLANBEREXFile.ini")));
            Directory.Delete(trial, true);
        }
    }
}
