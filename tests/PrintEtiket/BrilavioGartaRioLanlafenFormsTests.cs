/*
 * Drives three label forms end to end through the Ui helpers. Each test points Setting.ini at one
 * database on the shared EtiketFixture server and leaves one print format in the local SQLite
 * file. It then opens a form and loads rows from typed or F1-searched keys. Next it keeps a
 * selection and checks the preview page count, the printed image count and the last Temp image.
 * The image tests save a bitmap through a new-image form, find its title in the list form,
 * double-click it, and read the saved row back from MyDataRepository. Sharing the "PrintEtiket"
 * collection, these tests run one at a time over the same files.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Brilavio;
using PrintEtiket.GartaRio;
using PrintEtiket.Lanlafen;
using PrintEtiket.Model.Brilavio;
using PrintEtiket.Model.GartaRio;
using PrintEtiket.Model.Lanlafen;
using PrintEtiket.Repository;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// FrmChapBrilavio, FrmChapGartaRio and FrmChapLanlafen opened as Program.Main opens them,
    /// over their accounting databases on the SQL Server stand-in: rows loaded (none for input that
    /// matches nothing), the selection kept, labels previewed and printed as page images; and
    /// their product images saved and shown from the local SQLite file.
    /// </summary>
    [Collection("PrintEtiket")]
    public class BrilavioGartaRioLanlafenFormsTests
    {
        readonly EtiketFixture fx;

        public BrilavioGartaRioLanlafenFormsTests(EtiketFixture fixture)
        {
            fx = fixture;
        }

        /// <summary>
        /// The view is read by reflection on each call, so it is whatever gridView1 holds at that
        /// moment.
        /// </summary>
        static GridView Grid(Form form) => Ui.Field<GridView>(form, "gridView1");

        /// <summary>
        /// Clears the selection, selects each index, then calls button1_Click; the tests expect the
        /// grid to keep just those rows, e.g. rows 0 and 2 of three leave two labels.
        /// </summary>
        static void KeepRows(Form form, params int[] rows)
        {
            Grid(form).ClearSelection();
            foreach (var row in rows) Grid(form).SelectRow(row);
            Ui.Click(form, "button1_Click");
        }

        /// <summary>
        /// The label count must equal both the preview's page count and the printed image count;
        /// images are numbered from 0 in Temp, so 2 labels leave 1.jpg as the last.
        /// </summary>
        void OpenAndPrint(Form form, int labels)
        {
            Assert.Contains("Preview:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPreview_Click")));
            Assert.Contains("Images:" + labels, Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click")));
            Assert.True(File.Exists(Path.Combine(fx.AppDir, "Temp", labels - 1 + ".jpg")));
        }

        /// <summary>
        /// Showing starts the form's loading; pumping until cboPrintFormats selects item 0 waits
        /// for the format UseFormat saved, within Pump's 30-second limit.
        /// </summary>
        static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
            return form;
        }

        /// <summary>
        /// Saves the new-image form's picture (its question answered Yes; the form closes), then
        /// double-clicks the row of that title in the list form: the image is shown under its title.
        /// </summary>
        static void SaveAndShow(Form newImage, Func<Form> listForm, string title)
        {
            Ui.Field<PictureBox>(newImage, "pictureBox1").Image = new Bitmap(30, 20);
            // btnSave_Click asks a modal question; every 50 ms this timer sets Yes on each open
            // modal form, and the form closing after the save marks it done.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            timer.Start();
            Ui.Click(newImage, "btnSave_Click");
            Ui.Pump(() => newImage.IsDisposed);
            timer.Dispose();
            var list = listForm();
            list.Show();
            // The list form's GridControl must host exactly one DataGridView; rows arrive after
            // Show, so the loop pumps until some cell equals the title.
            var dgv = Ui.Field<GridControl>(list, "gridControl1").Controls.OfType<DataGridView>().Single();
            Ui.Pump(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, title))));
            var cell = dgv.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Equals(c.Value, title));
            // The click point is the cell's centre offset by the grid's Left and Top; a cell at X
            // 100 and width 80 in a grid at Left 0 gives X 140. A click count of 2 makes it a
            // double-click.
            var rect = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            var click = new DXMouseEventArgs(MouseButtons.Left, 2, dgv.Left + rect.X + rect.Width / 2, dgv.Top + rect.Y + rect.Height / 2, 0);
            // The private handler is invoked with the grid view as sender, and exactly one
            // FrmShowImage dialog for that title is expected.
            var handler = list.GetType().GetMethod("gridView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(new[] { "FrmShowImage:" + title }, Ui.Dialogs(list, () => handler.Invoke(list, new object[] { Grid(list), click })));
            list.Dispose();
        }

        [Fact]
        public void BrilavioLoadsTheReceiptPickedWithF1AndPrints()
        {
            // Both settings come before the form is created, because Shown waits for the format
            // list the form loads.
            fx.UseDatabase("Brilavio");
            fx.UseFormat("Brilavio");
            using (var form = Shown(new FrmChapBrilavio(true, 0)))
            {
                Ui.Field<TextEdit>(form, "txtAnbarCode").Text = "1";
                Ui.Field<TextEdit>(form, "txtAmaliatCode").Text = "01";
                Ui.Field<TextEdit>(form, "txtResidCode").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                // Receipt 999 matches nothing, so loading leaves no rows.
                Assert.Equal(0, Grid(form).RowCount);

                // F1: the warehouse, the operation, then the one receipt of both.
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(form, () => Ui.Key(form, "txtAnbarCode_KeyDown", Keys.F1)));
                // Choosing the search's first row fills the warehouse name label.
                Assert.Equal("انبار مرکزی", Ui.Field<Label>(form, "lblAnbarName").Text);
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(form, () => Ui.Key(form, "txtAmaliatCode_KeyDown", Keys.F1)));
                // The receipt search has one row; choosing it sets txtResidCode to 100, which then
                // loads three rows.
                Assert.Equal(new[] { "Search:1" }, Ui.Dialogs(form, () => Ui.Key(form, "txtResidCode_KeyDown", Keys.F1)));
                Assert.Equal("100", Ui.Field<TextEdit>(form, "txtResidCode").Text);
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(3, Grid(form).RowCount);
                Assert.Equal("XL", ((ResidJoinList)Grid(form).GetRow(1)).Mosh2nvan);
                KeepRows(form, 0, 2);
                OpenAndPrint(form, 2);
            }
        }

        [Fact]
        public void BrilavioImageIsSavedForThePropertiesPickedAndShown()
        {
            fx.UseDatabase("Brilavio");
            using (var newImage = new FrmNewKalaImageBrilavio())
            {
                newImage.Show();
                // Each select button opens a two-row search and the first row is chosen; the third
                // property is left unset, which gives the trailing " / " in the title and
                // Mosh3Code 0.
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(newImage, () => Ui.Click(newImage, "btnSelect1_Click")));
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(newImage, () => Ui.Click(newImage, "btnSelect2_Click")));
                SaveAndShow(newImage, () => new FrmKalaImageBrilavio(), "آبی / L / ");
            }
            // Single also asserts the title was saved once in the local file.
            var saved = Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagesBrilavioAsync()).Single(x => x.Title == "آبی / L / ");
            Assert.Equal((11, 21, 0), (saved.Mosh1Code, saved.Mosh2Code, saved.Mosh3Code));
        }

        [Fact]
        public void GartaRioLoadsTheCardsOfARollAndPrints()
        {
            fx.UseDatabase("GartaRio");
            fx.UseFormat("GartaRio");
            using (var form = Shown(new FrmChapGartaRio(true, 0)))
            {
                Ui.Field<TextEdit>(form, "txtTaghehNo").Text = "T999";
                Ui.Click(form, "btnLoadData_Click");
                // Roll T999 matches nothing.
                Assert.Equal(0, Grid(form).RowCount);

                // Roll T100: boards 1 and 2, with their colour and map titles.
                Ui.Field<TextEdit>(form, "txtTaghehNo").Text = "T100";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);
                var second = (CartTaghehEtiket)Grid(form).GetRow(1);
                Assert.Equal(("K-5002", "کرم", "لچک ترنج"), (second.CardNo, second.BGColor, second.Map));
                // Keeping only the second row leaves one label to preview and print.
                KeepRows(form, 1);
                OpenAndPrint(form, 1);
            }
        }

        [Fact]
        public void GartaRioImageIsSavedForTheMapAndColourPickedAndShown()
        {
            fx.UseDatabase("GartaRio");
            using (var newImage = new FrmNewKalaImageGartaRio())
            {
                newImage.Show();
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(newImage, () => Ui.Click(newImage, "btnSelect1_Click")));
                Assert.Equal(new[] { "Search:2" }, Ui.Dialogs(newImage, () => Ui.Click(newImage, "btnSelect2_Click")));
                SaveAndShow(newImage, () => new FrmKalaImageGartaRio(), "افشان / لاکی / ");
            }
            var saved = Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagesGartaRiosAsync()).Single(x => x.Title == "افشان / لاکی / ");
            Assert.Equal(("M10", "C1"), (saved.MapID, saved.ColorID));
        }

        [Fact]
        public void LanlafenLoadsADocumentsItemsDecodedAndPrints()
        {
            fx.UseDatabase("Lanlafen");
            fx.UseFormat("Lanlafen");
            using (var form = Shown(new FrmChapLanlafen(true, 0)))
            {
                Ui.Field<TextEdit>(form, "txtSanadNo").Text = "999";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(0, Grid(form).RowCount);

                Ui.Field<TextEdit>(form, "txtSanadNo").Text = "310";
                Ui.Click(form, "btnLoadData_Click");
                Assert.Equal(2, Grid(form).RowCount);
                var first = (KalaLanlafen)Grid(form).GetRow(0);
                // KalaName and StockName are compared with the trailing space they are loaded
                // with.
                Assert.Equal(("فرش 1200 شانه ", "3x2", "انبار مرکزی "), (first.KalaName, first.Size, first.StockName));
                KeepRows(form, 0, 1);
                OpenAndPrint(form, 2);
            }
        }

        [Fact]
        public void LanlafenImportsAnExcelSheetAndSavesTheImageOfARowsDesignAndColour()
        {
            // The first array is the header row; the first barcode is written in Persian digits
            // and is expected back as "8800001".
            var xlsx = Xlsx(new[] { "barcode", "code", "name", "size", "design", "color" },
                new[] { "۸۸۰۰۰۰۱", "F1", "فرش", "3x2", "افشان", "لاکی" }, new[] { "8800002", "F2", "فرش", "2x1", "ترنج", "کرم" });
            fx.UseDatabase("Lanlafen");
            fx.UseFormat("Lanlafen");
            using (var form = Shown(new FrmChapLanlafen(true, 0)))
            {
                Ui.Field<OpenFileDialog>(form, "openFileDialog1").FileName = xlsx;
                // Import shows one message box and fills the grid with both data rows; FromDb
                // false marks rows that came from the sheet.
                Assert.Equal(new[] { "MessageBoxForm:پیام" }, Ui.Dialogs(form, () => Ui.Click(form, "ImportExcel")));
                Assert.Equal(2, Grid(form).RowCount);
                var first = (KalaLanlafenExcel)Grid(form).GetRow(0);
                Assert.Equal(("8800001", "افشان", "لاکی", false), (first.SerialJoin, first.Design, first.Color, first.FromDb));
                OpenAndPrint(form, 2);

                // A double-click on a row opens the new image of its design and colour.
                Grid(form).FocusedRowHandle = 1;
                // Single requires the double-click to open exactly one dialog.
                Assert.StartsWith("FrmNewKalaImageLanlafen:", Ui.Dialogs(form, () => Ui.Click(form, "gridView1_DoubleClick")).Single());
            }
            File.Delete(xlsx);
            // A random suffix keeps the design unique, so Assert.Single below finds exactly one
            // saved row; the list shows design and colour joined by a space.
            var design = "ترنج" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var newImage = new FrmNewKalaImageLanlafen(design, "کرم"))
            {
                newImage.Show();
                SaveAndShow(newImage, () => new FrmKalaImageLanlafen(), design + " کرم");
            }
            Assert.Single(Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagesLanlafenAsync()), x => x.DesignName == design && x.ColorName == "کرم");
        }

        /// <summary>A one-sheet .xlsx of the rows given, as inline strings.</summary>
        static string Xlsx(params string[][] rows)
        {
            // Builds a minimal SpreadsheetML package from five parts: content types, package
            // relationships, workbook, workbook relationships and one sheet. Inline-string cells
            // need no shared-string part. Cell references take a column letter from 'A' plus the
            // index and a row number from 1, so the second value of the first row lands in B1.
            const string ns = "http://schemas.openxmlformats.org/";
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            var sheet = string.Concat(rows.Select((r, i) => $"<row r=\"{i + 1}\">" + string.Concat(r.Select((v, j) =>
                $"<c r=\"{(char)('A' + j)}{i + 1}\" t=\"inlineStr\"><is><t>{v}</t></is></c>")) + "</row>"));
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void Add(string name, string xml)
                {
                    // UTF8Encoding(false) writes no byte-order mark before the XML.
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(xml);
                }
                Add("[Content_Types].xml", $"<Types xmlns=\"{ns}package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add("_rels/.rels", $"<Relationships xmlns=\"{ns}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{ns}officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add("xl/workbook.xml", $"<workbook xmlns=\"{ns}spreadsheetml/2006/main\" xmlns:r=\"{ns}officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add("xl/_rels/workbook.xml.rels", $"<Relationships xmlns=\"{ns}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{ns}officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add("xl/worksheets/sheet1.xml", $"<worksheet xmlns=\"{ns}spreadsheetml/2006/main\"><sheetData>{sheet}</sheetData></worksheet>");
            }
            return path;
        }
    }
}
