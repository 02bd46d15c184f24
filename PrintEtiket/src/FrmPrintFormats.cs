/*
 * Edits the print formats in one form: a grid lists them and a top panel holds the editors for one
 * format. _printFormat holds the format being edited (null for a new one) and _bgImageByte holds
 * its pending background image. ShowFormat sets both fields and the editors together. Save and
 * Delete both end with ShowFormat(null) and RefreshGrid, which returns the editors to a blank new
 * format and rereads the list from the repository.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Model;
using PrintEtiket.Repository;

namespace PrintEtiket
{
    /// <summary>
    /// Print formats kept in the local SQLite file: title, the .frx of Reports, print type, paper
    /// and an optional background image. A double-click loads a format for editing; Save writes
    /// it (a new one gets the next RepNumber), Delete removes it.
    /// </summary>
    public class FrmPrintFormats : XtraForm
    {
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();
        private readonly TextBox txtTitle = new TextBox();
        private readonly ComboBox cboReportFileName = new ComboBox();
        private readonly ComboBox cboPrintType = new ComboBox();
        private readonly ComboBox cboPrintSize = new ComboBox();
        private readonly SimpleButton btnBgImage = new SimpleButton();
        private readonly SimpleButton btnNew = new SimpleButton();
        private readonly SimpleButton btnSave = new SimpleButton();
        private readonly SimpleButton btnDelete = new SimpleButton();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp" };
        /// <summary>
        /// Null while a new format is being entered and set by a double-click; Save changes this
        /// object in place when it is not null.
        /// </summary>
        private PrintFormat _printFormat;
        /// <summary>
        /// The background image to save with the format; the file dialog replaces it and ShowFormat
        /// resets it, so it survives edits to the other fields.
        /// </summary>
        private byte[] _bgImageByte;

        public FrmPrintFormats()
        {
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.DoubleClick += gridView1_DoubleClick;

            var reportsPath = Application.StartupPath + "\\Reports";
            // Takes the names of .frx files directly in Reports, without extension and sorted; a
            // missing folder gives an empty list. The combo keeps its default editable style, so a
            // name not in the list can also be typed.
            cboReportFileName.Items.AddRange(Directory.Exists(reportsPath)
                ? Directory.GetFiles(reportsPath, "*.frx").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x).ToArray<object>()
                : new object[0]);
            cboPrintType.DropDownStyle = cboPrintSize.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the boxed enum values, so SelectedItem can be set from, and cast back
            // to, PrintType and PrintSize.
            cboPrintType.DataSource = Enum.GetValues(typeof(PrintType));
            cboPrintSize.DataSource = Enum.GetValues(typeof(PrintSize));
            btnBgImage.Text = "تصویر زمینه";
            btnBgImage.Click += btnBgImage_Click;
            btnNew.Text = "جدید";
            // Clearing the editors this way makes the next Save create a new format.
            btnNew.Click += (s, e) => ShowFormat(null);
            btnSave.Text = "ذخیره";
            btnSave.Click += btnSave_Click;
            btnDelete.Text = "حذف";
            btnDelete.Click += btnDelete_Click;

            var panel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 80 };
            panel1.Controls.AddRange(new Control[]
            {
                new Label { Text = "عنوان : ", AutoSize = true }, txtTitle,
                new Label { Text = "فایل گزارش : ", AutoSize = true }, cboReportFileName,
                new Label { Text = "نوع چاپ : ", AutoSize = true }, cboPrintType,
                new Label { Text = "اندازه : ", AutoSize = true }, cboPrintSize,
                btnBgImage, btnNew, btnSave, btnDelete
            });
            // The grid is added before the panel, so the top panel docks first and the grid fills
            // the rest.
            Controls.Add(gridControl1);
            Controls.Add(panel1);
            ClientSize = new Size(900, 500);
            Font = new Font("Tahoma", 8.25f);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "قالب های چاپ";
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            var formats = await (await MyDataRepository.Instance).GetPrintFormatsAsync();
            // Rows are sorted by RepNumber and carry only the shown fields; Id is hidden below but
            // is needed by the double-click.
            gridControl1.DataSource = formats.OrderBy(x => x.RepNumber)
                .Select(x => new { x.Id, x.RepNumber, x.Title, x.ReportFileName, x.PrintType, x.PrintSize }).ToList();
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["RepNumber"].Caption = "شماره";
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["ReportFileName"].Caption = "فایل گزارش";
            gridView1.Columns["PrintType"].Caption = "نوع چاپ";
            gridView1.Columns["PrintSize"].Caption = "اندازه";
        }

        private void ShowFormat(PrintFormat printFormat)
        {
            _printFormat = printFormat;
            // When printFormat is null, the ?. and ?? give the blank defaults: empty text,
            // FastReport and Label.
            _bgImageByte = printFormat?.BgImageByte;
            txtTitle.Text = printFormat?.Title ?? "";
            cboReportFileName.Text = printFormat?.ReportFileName ?? "";
            cboPrintType.SelectedItem = printFormat?.PrintType ?? PrintType.FastReport;
            cboPrintSize.SelectedItem = printFormat?.PrintSize ?? PrintSize.Label;
        }

        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            var row = gridView1.GetFocusedRow();
            if (row == null) return;
            // Rows are anonymous objects, so Id is read by reflection, and the name must match the
            // projection in RefreshGrid.
            var id = (Guid)row.GetType().GetProperty("Id").GetValue(row);
            // Loads the full stored format, background image included, instead of using the grid
            // row.
            ShowFormat(await (await MyDataRepository.Instance).GetPrintFormatAsync(id));
        }

        private void btnBgImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            // Only the bytes are kept here; nothing is stored until Save.
            _bgImageByte = File.ReadAllBytes(openFileDialog1.FileName);
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Print type and size always have a selection from their bound lists, so only the
            // title and report name are checked.
            if (txtTitle.Text.Trim() == "" || cboReportFileName.Text.Trim() == "")
            {
                XtraMessageBox.Show("عنوان و فایل گزارش را وارد کنید");
                return;
            }
            var repository = await MyDataRepository.Instance;
            // A new format gets a fresh Id and the number after the highest stored one (a highest
            // of 7 gives 8); an existing format keeps both.
            var printFormat = _printFormat ?? new PrintFormat
            {
                Id = Guid.NewGuid(),
                RepNumber = await repository.GetPrintFormatMaxNumberAsync() + 1
            };
            printFormat.Title = txtTitle.Text.Trim();
            printFormat.ReportFileName = cboReportFileName.Text.Trim();
            // These casts rely on the combos being bound to the enum values in the constructor.
            printFormat.PrintType = (PrintType)cboPrintType.SelectedItem;
            printFormat.PrintSize = (PrintSize)cboPrintSize.SelectedItem;
            printFormat.BgImageByte = _bgImageByte;
            await repository.SavePrintFormatAsync(printFormat);
            ShowFormat(null);
            RefreshGrid();
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete works only on a format loaded by double-click; a new, unsaved one has nothing
            // to delete.
            if (_printFormat == null) return;
            if (XtraMessageBox.Show("برای حذف قالب مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            await (await MyDataRepository.Instance).DeletePrintFormatWithIdAsync(_printFormat.Id);
            ShowFormat(null);
            RefreshGrid();
        }
    }
}
