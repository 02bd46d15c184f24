/*
 * Checks forms that keep their data in the local SQLite file and in Setting.ini, all sharing the
 * PrintEtiket collection fixture, which the constructor points at the Soltavan database before
 * each test. One test saves a product image and checks that a second save for the same code is
 * refused. Another opens the settings with the password, saves another database and software,
 * checks that the name is not stored as plain text, then restores Soltavan. The last saves two
 * print formats, checks their numbering, and picks one in the format search so the open label
 * form's combo follows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket;
using PrintEtiket.Library;
using PrintEtiket.Model;
using PrintEtiket.Pelnetix;
using PrintEtiket.Repository;
using PrintEtiket.Soltavan;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// The product-image and print-format forms keep their rows in the local SQLite file.
    /// </summary>
    [Collection("PrintEtiket")]
    public class ImageAndFormatFormsTests
    {
        readonly EtiketFixture fx;

        public ImageAndFormatFormsTests(EtiketFixture fixture)
        {
            fx = fixture;
            fx.UseDatabase("Soltavan");
        }

        [Fact]
        public void ProductImageIsSavedAndShownFromTheLocalFile()
        {
            using (var form = new FrmKalaImagePelnetix())
            {
                form.Show();
                // A random code keeps this row apart from others in the shared SQLite file, so
                // Single below finds just this one.
                var code = new Random().Next(1000, 1000000).ToString();
                Ui.Field<TextBox>(form, "txtCodeKol").Text = code;
                Ui.Field<TextBox>(form, "txtTitle").Text = "Shoe " + code;
                Ui.Field<PictureBox>(form, "pictureBox1").Image = new Bitmap(40, 20);
                Ui.Click(form, "btnSave_Click");
                var grid = Ui.Field<GridView>(form, "gridView1");
                // The save is finished once the grid shows the new title.
                Ui.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => Equals(grid.GetRowCellValue(i, "Title"), "Shoe " + code)));

                var saved = Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImageFasihsAsync()).Single(x => x.CodeKolId == long.Parse(code));
                // The stored bytes must decode back to the 40x20 bitmap.
                Assert.Equal(new Size(40, 20), saved.ImageByte.ByteToImage().Size);

                // The same group again is refused.
                Ui.Field<TextBox>(form, "txtCodeKol").Text = code;
                // Same code with a new image: saving shows a message dialog and the count for that
                // code stays at one.
                Ui.Field<PictureBox>(form, "pictureBox1").Image = new Bitmap(4, 4);
                Assert.Contains(Ui.Dialogs(form, () => Ui.Click(form, "btnSave_Click")), d => d.Contains("Message"));
                Assert.Single(Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImageFasihsAsync()), x => x.CodeKolId == long.Parse(code));
            }
        }

        [Fact]
        public void SettingsOpenWithThePasswordAndSaveTheConnectionEncrypted()
        {
            using (var form = new FrmPassword())
            {
                form.Show();
                var settings = Ui.Field<TableLayoutPanel>(form, "panelSetting");
                Ui.Field<TextBox>(form, "txtPassword").Text = "12345";
                // A wrong password shows a message box with an empty caption and leaves the
                // settings hidden; "1234" then shows them.
                Assert.Equal(new[] { "MessageBoxForm:" }, Ui.Dialogs(form, () => Ui.Click(form, "btnEnter_Click")));
                Assert.False(settings.Visible);

                Ui.Field<TextBox>(form, "txtPassword").Text = "1234";
                Ui.Click(form, "btnEnter_Click");
                Assert.True(settings.Visible);
                Assert.Equal("Soltavan", settings.Controls["Connection:DbName"].Text);
                settings.Controls["Connection:DbName"].Text = "Garnobex";
                Ui.Field<ComboBox>(form, "cboInvSoftWare").SelectedItem = "Garnobex";
                Ui.Click(form, "btnSave_Click");
            }
            Assert.Contains("Initial Catalog=Garnobex", AppUtility.GetConnectionString());
            Assert.Equal(MyEnums.InvSoftWare.Garnobex, AppUtility.GetInvSoftWare());
            // AppUtility reads both new values back, while the name must not appear as plain text
            // anywhere in the file once the key name InvSoftWare is removed.
            Assert.DoesNotContain("Garnobex", System.IO.File.ReadAllText(Application.StartupPath + "/Setting.ini").Replace("InvSoftWare", ""));
            // Restores Soltavan for the other tests sharing Setting.ini.
            fx.UseDatabase("Soltavan");
        }

        [Fact]
        public void PrintFormatsAreSavedReadBackAndChosenForTheOpenForm()
        {
            var repository = Ui.Wait(MyDataRepository.Instance.Value);
            // After the table is cleared, the two saves below get RepNumber 1 and 2 in order.
            Ui.Wait(repository.ExecuteAsync("Delete From PrintFormat"));
            using (var main = new FrmChapSoltavan(true, 0))
            using (var form = new FrmPrintFormats())
            {
                main.Show();
                form.Show();
                foreach (var title in new[] { "Roll label", "Roll image" })
                {
                    Ui.Field<TextBox>(form, "txtTitle").Text = title;
                    Ui.Field<ComboBox>(form, "cboReportFileName").Text = "Soltavan";
                    Ui.Field<ComboBox>(form, "cboPrintType").SelectedItem = PrintType.WindowsImageView;
                    Ui.Click(form, "btnSave_Click");
                    Ui.Pump(() => Ui.Wait(repository.GetPrintFormatsAsync()).Any(x => x.Title == title));
                }
                var saved = Ui.Wait(repository.GetPrintFormatsAsync()).OrderBy(x => x.RepNumber).ToList();
                Assert.Equal(new[] { (1, "Roll label"), (2, "Roll image") }, saved.Select(x => (x.RepNumber, x.Title)));
                Assert.All(saved, x => Assert.Equal(("Soltavan", PrintType.WindowsImageView), (x.ReportFileName, x.PrintType)));

                // Chosen in the format search, a format becomes the open label form's format.
                var combo = Ui.Field<ComboBox>(main, "cboPrintFormats");
                // The drop-down handler reloads the combo; pumping waits until it lists both
                // formats.
                Ui.Click(main, "cboPrintFormats_DropDown");
                Ui.Pump(() => combo.Items.Count == 2);
                // The format not currently selected is chosen, so the last pump proves the search
                // changed the combo's value.
                var other = saved.Single(x => !Equals(x.Id, combo.SelectedValue));
                using (var search = new FrmSearchPrintFormats())
                {
                    search.Show();
                    var grid = Ui.Field<GridView>(search, "gridView1");
                    Ui.Pump(() => grid.RowCount == 2);
                    // The row is found by Id, since the search's row order is not assumed.
                    grid.FocusedRowHandle = Enumerable.Range(0, 2).Single(i => Equals(grid.GetRowCellValue(i, "Id"), other.Id));
                    search.ChooseFocusedRow();
                    Ui.Pump(() => Equals(combo.SelectedValue, other.Id));
                }
            }
        }
    }
}
