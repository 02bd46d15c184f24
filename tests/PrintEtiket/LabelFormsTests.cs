using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Branelia;
using PrintEtiket.Model;
using PrintEtiket.Bravirio;
using PrintEtiket.Garnobex;
using PrintEtiket.Pelnetix;
using PrintEtiket.Soltavan;
using PrintEtiket;
using static Enterprise.Tests.BrariTia.BrariPrintTests;
using PrintEtiket.Repository;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// Each label form opened as Program.Main opens it, over its accounting database on the SQL
    /// Server stand-in: rows loaded from the codes typed (none for a code that matches nothing),
    /// the selection kept by "فیلتر انتخابی", then the labels previewed and printed as page
    /// images (Temp\N.jpg shown in FrmPrintImage), one label per page.
    /// </summary>
    [Collection("PrintEtiket")]
    public class LabelFormsTests
    {
        readonly EtiketFixture fx;

        public LabelFormsTests(EtiketFixture fixture)
        {
            fx = fixture;
        }

        static GridView Grid(Form form) => Ui.Field<GridView>(form, "gridView1");

        /// <summary>Keeps only the given rows, as a user selecting them and pressing "فیلتر انتخابی".</summary>
        static void KeepRows(Form form, params int[] rows)
        {
            var kept = rows.Select(Grid(form).GetRow).ToList();
            Grid(form).FocusedRowHandle = rows.Last();
            Grid(form).ClearSelection();
            foreach (var row in rows) Grid(form).SelectRow(row);
            Ui.Click(form, "button1_Click");
            Assert.Equal(kept, Enumerable.Range(0, Grid(form).RowCount).Select(Grid(form).GetRow));
        }

        void AssertPrints(Form form, int labels)
        {
            Assert.Contains("Preview:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPreview_Click")));
            Assert.Contains("Images:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click")));
            Assert.True(File.Exists(Path.Combine(fx.AppDir, "Temp", labels - 1 + ".jpg")));
        }

        [Fact]
        public void BravirioLoadsReceiptBarcodesFiltersAndPrints()
        {
            fx.UseDatabase("Bravirio");
            var format = fx.UseFormat("Bravirio");
            using (var form = new FrmChapBravirio(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
                Ui.Field<TextEdit>(form, "txtAnbarCode").Text = "1";
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Receipt 100 has three variable barcodes; the fixed barcode of its second item
                // comes once per unit.
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "100";
                Ui.Field<CheckBox>(form, "checkBox1").Checked = true;
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(4, Grid(form).RowCount);
                Assert.Equal("پوشاک", ((KalaView)Grid(form).GetRow(0)).Prg);

                KeepRows(form, 1, 2);
                // Product 1001 (group 12, properties 305 and 410) is given a red image: its labels show it.
                var repository = Ui.Wait(MyDataRepository.Instance.Value);
                Ui.Wait(repository.ExecuteAsync("Delete From KalaImage"));
                // A blue image first: saving the red one for the same codes (the upper ones empty) takes its place.
                foreach (var color in new[] { Color.Blue, Color.Red })
                    using (var image = new Bitmap(8, 8))
                    {
                        using (var g = Graphics.FromImage(image)) g.Clear(color);
                        Ui.Wait(repository.SaveKalaImageAsync(new KalaImage { Id = Guid.NewGuid(), Title = "1001", PrgId = 12, Prop1Id = 305, Prop2Id = 410, ImageByte = global::PrintEtiket.Library.AppUtility.ImageToByteArray(image) }));
                    }
                Assert.Single(Ui.Wait(repository.GetKalaImagesAsync()));
                AssertPrints(form, 2);
                for (var i = 0; i < 2; i++)
                    using (var page = new Bitmap(Path.Combine(fx.AppDir, "Temp", i + ".jpg")))
                        Assert.Equal(((KalaView)Grid(form).GetRow(i)).KCode == "1001", page.GetPixel(63, 63).G < 100);

                // Printed from the viewer to the PDF printer, the labels keep their names and codes as text
                // (pdftotext reads a letter's first contextual form only, so a name by its first letters).
                var pdfs = Directory.GetFiles(PdfDir);
                format.PrintType = PrintType.FastReportViewer;
                Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).SavePrintFormatAsync(format));
                Assert.Equal(new[] { "Preview:2" }, Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click"), print: true));
                var labels = Enumerable.Range(0, 2).Select(i => (KalaView)Grid(form).GetRow(i)).ToList();
                string text = null;
                Ui.Pump(() => (text = Directory.GetFiles(PdfDir).Except(pdfs).Select(PdfText).FirstOrDefault(t => labels.All(k => t.Contains(k.KCode)))) != null, 60000);
                Assert.All(labels, k => Assert.Contains(k.KDesc.Substring(0, 3), string.Concat(text.Where(c => !char.IsWhiteSpace(c)))));

                // F1 searches: the warehouse, then its issues; the barcodes.
                Ui.Field<CheckBox>(form, "checkBox1").Checked = false;
                Ui.Field<RadioButton>(form, "rdoHavale").Checked = true;
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(form, () => Ui.Key(form, "txtAnbarCode_KeyDown", Keys.F1)));
                Assert.Equal("انبار مرکزی", Ui.Field<Label>(form, "lblAnbarName").Text);
                Assert.Equal(new[] { "Search:1" }, Ui.Dialogs(form, () => Ui.Key(form, "txtResidCode_KeyDown", Keys.F1)));
                Assert.Equal("200", Ui.Field<TextEdit>(form, "txtResidCode").Text);
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal("6260000000011", ((KalaView)Grid(form).GetRow(0)).BVBarcode);
                Assert.Equal(1, Grid(form).RowCount);
            }
        }

        [Fact]
        public void BravirioLoadsTheBarcodesOfAFileAndCountsTheMissing()
        {
            fx.UseDatabase("Bravirio");
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "6260000000012", "6260000000021", "6260000000099" });
            using (var form = new FrmChapBravirio(true, 0))
            {
                form.Show();
                Ui.Field<TextEdit>(form, "txtAnbarCode").Text = "1";
                Ui.Field<OpenFileDialog>(form, "openFileDialog2").FileName = file;
                Assert.Equal(new[] { "MessageBoxForm:" }, Ui.Dialogs(form, () => Ui.Click(form, "ImportBarcodeTextFile")));
                Assert.Equal(2, Grid(form).RowCount);

                // An issue's barcodes are found by the year, row and code.
                File.WriteAllLines(file, new[] { "6260000000011" });
                Ui.Field<RadioButton>(form, "rdoHavale").Checked = true;
                Assert.Empty(Ui.Dialogs(form, () => Ui.Click(form, "ImportBarcodeTextFile"), () => true));
                Assert.Equal(1, Grid(form).RowCount);
            }
            File.Delete(file);
        }

        [Fact]
        public void BravirioImportsAnExcelSheetOfBarcodes()
        {
            // A one-sheet .xlsx: a header row, then barcode, code, title, latin title, label
            // title, and the main group and property code/title pairs (F..I).
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xlsx-" + Guid.NewGuid().ToString("N"))).FullName;
            string Cells(int row, params string[] values) => $"<row r=\"{row}\">" + string.Concat(values.Select((v, i) =>
                $"<c r=\"{(char)('A' + i)}{row}\" t=\"inlineStr\"><is><t>{v}</t></is></c>")) + "</row>";
            var files = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                    + Cells(1, "barcode") + Cells(2, "۶۲۶۰۰۰۱", "2001", "کلاه", "Hat", "کلاه", "12", "پوشاک", "305", "آبی")
                    + Cells(3, "6260002", "2002", "شال", "Shawl", "شال", "12", "پوشاک", "306", "مشکی") + "</sheetData></worksheet>"
            };
            foreach (var f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f.Key)));
                File.WriteAllText(Path.Combine(dir, f.Key), f.Value);
            }
            var xlsx = dir + ".xlsx";
            System.IO.Compression.ZipFile.CreateFromDirectory(dir, xlsx);
            fx.UseDatabase("Bravirio");
            using (var form = new FrmChapBravirio(true, 0))
            {
                form.Show();
                Ui.Field<OpenFileDialog>(form, "openFileDialog1").FileName = xlsx;
                Assert.Equal(new[] { "MessageBoxForm:پیام" }, Ui.Dialogs(form, () => Ui.Click(form, "ImportExcelFood")));
                Assert.Equal(2, Grid(form).RowCount);
                var first = (KalaView)Grid(form).GetRow(0);
                Assert.Equal(("6260001", "پوشاک", "آبی"), (first.BVBarcode, first.Prg, first.Prop1));
            }
            Directory.Delete(dir, true);
            File.Delete(xlsx);
        }

        [Fact]
        public void BraneliaLoadsPacksByReferenceAndDateAndPrints()
        {
            fx.UseDatabase("Branelia");
            fx.UseFormat("Branelia");
            using (var form = new FrmChapBranelia(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<ComboBox>(form, "cboPrintFormats").SelectedIndex == 0);
                Ui.Field<TextBox>(form, "txtRefrenceNo").Text = "R999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                Ui.Field<TextBox>(form, "txtRefrenceNo").Text = "R500";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(3, Grid(form).RowCount);
                Ui.Field<Atf.UI.DateTimeSelector>(form, "txtPackDate").Text = "1403/01/15";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);
                KeepRows(form, 1);
                AssertPrints(form, 1);
            }
        }

        [Fact]
        public void BraneliaLoadsAharSetsAndPrintsOneLabelPerUnit()
        {
            fx.UseDatabase("Branelia");
            fx.UseFormat("BraneliaAhar");
            using (var form = new FrmChapBranelia(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<ComboBox>(form, "cboPrintFormats").SelectedIndex == 0);
                // The sets of department 30 in Farvardin: two items, 3 and 2 units asked.
                Ui.Field<RadioGroup>(form, "radioGroup1").SelectedIndex = 1;
                Assert.True(Ui.Field<PanelControl>(form, "panelAhar").Visible);
                Ui.Field<TextBox>(form, "txtIssuDep").Text = "30";
                Ui.Field<Atf.UI.DateTimeSelector>(form, "txtAharSetAsDate").Text = "1403/01/01";
                Ui.Field<Atf.UI.DateTimeSelector>(form, "txtAharSetTaDate").Text = "1403/01/31";
                Ui.Click(form, "btnLoadAhar_Click");
                Assert.Equal(2, Grid(form).RowCount);
                AssertPrints(form, 5);
            }
        }

        [Fact]
        public void BraneliaSystemSerialsGoOnFromTheLastOnePrinted()
        {
            fx.UseFormat("Serial");
            using (var form = new FrmSystemSerial())
            {
                form.Show();
                Ui.Pump(() => Ui.Field<ComboBox>(form, "cboPrintFormats").SelectedIndex == 0);
                var first = long.Parse(Ui.Field<TextBox>(form, "txtFrom").Text);
                Ui.Field<TextBox>(form, "txtCount").Text = "3";
                Assert.Equal(new[] { "Preview:3" }, Ui.Dialogs(form, () => Ui.Click(form, "btnPrint_Click")));
                Assert.Equal((first + 3).ToString(), Ui.Field<TextBox>(form, "txtFrom").Text);
            }
            using (var form = new FrmSystemSerial())
                Assert.True(long.Parse(Ui.Field<TextBox>(form, "txtFrom").Text) > 3);
        }

        [Fact]
        public void GarnobexPrintsUnprintedCarpetsAndMarksThemPrinted()
        {
            fx.UseDatabase("Garnobex");
            fx.UseFormat("Garnobex");
            using (var form = new FrmChapGarnobex(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);

                KeepRows(form, 1);
                AssertPrints(form, 1);
                // The printed carpet is marked and the reload shows the other one only; printing
                // that one too leaves nothing.
                Ui.Pump(() => Grid(form).RowCount == 1);
                Assert.Equal("7001000001", Ui.Field<System.Collections.Generic.List<global::PrintEtiket.Model.Garnobex.BarcodeList>>(form, "_kalaList")[0].Fld_Barcode);
                Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click"), () => Grid(form).RowCount == 0);
            }
        }

        [Fact]
        public void GarnobexTakesTheFormatChosenInTheFormatSearch()
        {
            fx.UseDatabase("Garnobex");
            fx.UseFormat("Garnobex");
            Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).SavePrintFormatAsync(new PrintFormat { Id = Guid.NewGuid(), RepNumber = 2, Title = "Other", ReportFileName = "Garnobex" }));
            using (var form = new FrmChapGarnobex(true, 0))
            using (var search = new FrmSearchPrintFormats())
            {
                form.Show();
                var combo = Ui.Field<LookUpEdit>(form, "cboPrintFormats");
                Ui.Pump(() => combo.ItemIndex == 0);
                search.Show();
                var grid = Ui.Field<GridView>(search, "gridView1");
                Ui.Pump(() => grid.RowCount == 2);
                grid.FocusedRowHandle = Enumerable.Range(0, 2).Single(i => !Equals(grid.GetRowCellValue(i, "Id"), combo.EditValue));
                var chosen = grid.GetRowCellValue(grid.FocusedRowHandle, "Id");
                search.ChooseFocusedRow();
                Ui.Pump(() => Equals(combo.EditValue, chosen));
            }
        }

        [Fact]
        public void SoltavanLoadsRollLayerBarcodesAndPrints()
        {
            fx.UseDatabase("Soltavan");
            fx.UseFormat("Soltavan");
            using (var form = new FrmChapSoltavan(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<ComboBox>(form, "cboPrintFormats").SelectedIndex == 0);
                Ui.Field<TextBox>(form, "txtTarakomGere").Text = "30";
                Ui.Field<TextBox>(form, "txtTagheNo").Text = "T999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Layer R of roll T100: the barcodes ending in 11 and 51 only.
                Ui.Field<TextBox>(form, "txtTagheNo").Text = "T100";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);
                KeepRows(form, 0, 1);
                AssertPrints(form, 2);
            }
        }

        [Fact]
        public void PelnetixLoadsEachRowsSerialsThroughTheProcedureAndPrints()
        {
            fx.UseDatabase("Pelnetix");
            fx.UseFormat("Pelnetix");
            using (var form = new FrmChapPelnetix(true, 0))
            {
                form.Show();
                Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
                Ui.Field<TextEdit>(form, "txtNoe").Text = "1";
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                // Receipt 500: two serials on row 1, one on row 2.
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "500";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(3, Grid(form).RowCount);
                KeepRows(form, 1, 2);
                AssertPrints(form, 2);
            }
        }
    }
}
