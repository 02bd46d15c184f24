/*
 * Main label form for the Brilavio database, built entirely in code. It loads the lines of one
 * receipt through Dapper on a shared static SqlConnection into _residList and the grid. The grid's
 * filtered and sorted rows, read by GetFilteredData, drive the count label and every report.
 * Print, preview and design all go through PrepareReport, which needs the format's .frx file in
 * the Reports folder. Print formats and product images come from the repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FastReport;
using FastReport.Export.Image;
using FastReport.Utils;
using PrintEtiket.Library;
using PrintEtiket.Model;
using PrintEtiket.Model.Brilavio;
using PrintEtiket.Repository;

namespace PrintEtiket.Brilavio
{
    /// <summary>
    /// Receipt labels of the Brilavio database: the lines of a receipt (view ResidJoinList) of the
    /// warehouse and operation typed, each picked with F1 from its list (FrmSearchBrilavio),
    /// printed through the chosen format; product images are kept per set of property codes
    /// (FrmKalaImageBrilavio).
    /// </summary>
    public class FrmChapBrilavio : XtraForm
    {
        private readonly TextEdit txtAnbarCode = new TextEdit();
        private readonly Label lblAnbarName = new Label { AutoSize = true };
        private readonly TextEdit txtAmaliatCode = new TextEdit();
        private readonly Label lblAmaliatName = new Label { AutoSize = true };
        private readonly TextEdit txtResidCode = new TextEdit();
        private readonly SimpleButton btnLoadData = new SimpleButton();
        private readonly Label lblCount = new Label();
        private readonly SimpleButton button1 = new SimpleButton();
        private readonly LookUpEdit cboPrintFormats = new LookUpEdit();
        private readonly SimpleButton btnSearchFormat = new SimpleButton();
        private readonly SimpleButton btnPrintFormat = new SimpleButton();
        private readonly SimpleButton btnPreview = new SimpleButton();
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();
        private readonly BarManager barManager1 = new BarManager();
        private readonly AlertControl alertControl1 = new AlertControl();

        /// <summary>
        /// Page images are exported here as 0.jpg, 1.jpg and so on; CheckImageTempDirectory wipes
        /// the folder.
        /// </summary>
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        /// <summary>
        /// Static, so it is shared by every instance; each constructor replaces it, and Dapper
        /// opens and closes it around each query.
        /// </summary>
        private static IDbConnection _db;
        private readonly PersianCalendar _pc = new PersianCalendar();
        /// <summary>
        /// The rows last loaded; the grid is bound to this list.
        /// </summary>
        private List<ResidJoinList> _residList = new List<ResidJoinList>();

        public FrmChapBrilavio(bool isTrial, int diffOfDates)
        {
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
            RefreshPrintFormats();
            CheckImageTempDirectory();
            // The alert shows only outside trial mode with 7 days or fewer left: 5 shows it, 8
            // does not. Clicking it opens FrmYearActivation.
            if (diffOfDates <= 7 && !isTrial)
            {
                alertControl1.Show(this, "بروزرسانی سالیانه",
                    $"نرم افزار تا {diffOfDates} روز دیگر غیر فعال خواهد شد لطفا با شماره 02100000000 تماس بگیرید");
            }
        }

        /// <summary>
        /// Typing in the warehouse or operation code clears its shown title, so a name picked
        /// earlier never sits beside an edited code. KeyPreview lets the form see Enter before the
        /// focused control.
        /// </summary>
        private void InitializeComponent()
        {
            var panel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 50 };
            btnLoadData.Text = "فراخوانی";
            btnLoadData.Click += btnLoadData_Click;
            txtAnbarCode.KeyDown += txtAnbarCode_KeyDown;
            txtAnbarCode.TextChanged += (s, e) => lblAnbarName.Text = "";
            txtAmaliatCode.KeyDown += txtAmaliatCode_KeyDown;
            txtAmaliatCode.TextChanged += (s, e) => lblAmaliatName.Text = "";
            txtResidCode.KeyDown += txtResidCode_KeyDown;
            lblCount.AutoSize = true;
            lblCount.Text = "تعداد : 0";
            panel1.Controls.AddRange(new Control[]
            {
                new Label { Text = "کد انبار : ", AutoSize = true }, txtAnbarCode, lblAnbarName,
                new Label { Text = "کد عملیات : ", AutoSize = true }, txtAmaliatCode, lblAmaliatName,
                new Label { Text = "شماره رسید : ", AutoSize = true }, txtResidCode, btnLoadData, lblCount
            });

            var panel2 = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 50 };
            cboPrintFormats.Width = 230;
            cboPrintFormats.Properties.NullText = "[هیچ قالبی وجود ندارد!]";
            btnSearchFormat.Text = "...";
            btnSearchFormat.Click += btnSearchFormat_Click;
            btnPrintFormat.Text = "چاپ";
            btnPrintFormat.Click += btnPrintFormat_Click;
            btnPreview.Text = "پیش نمایش";
            btnPreview.Click += btnPreview_Click;
            button1.Text = "فیلتر انتخابی";
            button1.Click += button1_Click;
            panel2.Controls.AddRange(new Control[] { new Label { Text = "قالب : ", AutoSize = true }, cboPrintFormats, btnSearchFormat, btnPrintFormat, btnPreview, button1 });

            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowCountChanged += gridView1_RowCountChanged;

            var bsiCreateNewFormat = new BarSubItem { Caption = "قالب های چاپ" };
            bsiCreateNewFormat.ItemClick += bsiCreateNewFormat_ItemClick;
            var bsiKalaImages = new BarSubItem { Caption = "تصویر محصولات" };
            bsiKalaImages.ItemClick += bsiKalaImages_ItemClick;
            var barSubItem1 = new BarSubItem { Caption = "اطلاعات پایه" };
            barSubItem1.AddItems(new BarItem[] { bsiCreateNewFormat, bsiKalaImages });
            var bsiSetting = new BarSubItem { Caption = "تنظیمات" };
            bsiSetting.ItemClick += bsiSetting_ItemClick;
            var bsiAbout = new BarSubItem { Caption = "درباره" };
            bsiAbout.ItemClick += bsiAbout_ItemClick;
            var bsiExit = new BarSubItem { Caption = "خروج" };
            bsiExit.ItemClick += bsiExit_ItemClick;
            var skinBarSubItem1 = new SkinBarSubItem { Caption = "انتخاب تم" };
            var bar2 = new Bar { BarName = "Main menu" };
            bar2.AddItems(new BarItem[] { barSubItem1, skinBarSubItem1, bsiSetting, bsiAbout, bsiExit });
            barManager1.Items.AddRange(new BarItem[] { barSubItem1, bsiCreateNewFormat, bsiKalaImages, skinBarSubItem1, bsiSetting, bsiAbout, bsiExit });
            barManager1.Bars.Add(bar2);
            barManager1.MainMenu = bar2;
            alertControl1.AlertClick += alertControl1_AlertClick;

            Controls.Add(gridControl1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            barManager1.Form = this;
            ClientSize = new Size(849, 684);
            Font = new Font("Tahoma", 8.25F);
            KeyPreview = true;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "چاپ بارکد";
            WindowState = FormWindowState.Maximized;
            KeyDown += FrmChapBrilavio_KeyDown;
        }

        /// <summary>
        /// Selects the first format only when nothing is selected yet and the list is non-empty, so
        /// a refresh keeps the current choice.
        /// </summary>
        private async void RefreshPrintFormats()
        {
            var printFormatBases = await (await MyDataRepository.Instance).GetPrintFormatBasesAsync();
            cboPrintFormats.Properties.DataSource = printFormatBases;
            cboPrintFormats.Properties.DisplayMember = nameof(PrintFormatBase.Title);
            cboPrintFormats.Properties.ValueMember = nameof(PrintFormatBase.Id);
            cboPrintFormats.Properties.ShowHeader = false;
            if (cboPrintFormats.ItemIndex < 0 && printFormatBases.Count > 0)
                cboPrintFormats.ItemIndex = 0;
        }

        /// <summary>
        /// The base list carries only Id and Title; the full format, with file name, background
        /// image and print type, is fetched on each use.
        /// </summary>
        private async Task<PrintFormat> GetPrintFormatFromBase(PrintFormatBase printFormatBase)
        {
            return await (await MyDataRepository.Instance).GetPrintFormatAsync(printFormatBase.Id);
        }

        /// <summary>
        /// The lines of the receipt typed, of the warehouse and operation typed.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Clears the previous auto-filter so it cannot hide the new lines.
            gridView1.ClearColumnsFilter();
            // The warehouse code must fit a byte (0–255) and the receipt number an int. The
            // operation code goes in as unchecked text, so a blank one just matches nothing.
            if (!byte.TryParse(txtAnbarCode.Text.Trim(), out var anbarCode) || !int.TryParse(txtResidCode.Text.Trim(), out var num))
            {
                XtraMessageBox.Show("کد انبار و شماره رسید را وارد کنید");
                return;
            }
            // Lines come back in line-number order, then by serial.
            const string query = "SELECT * FROM ResidJoinList WHERE AnbarCode = @AnbarCode AND AmaliatCode = @AmaliatCode AND Num = @Num ORDER BY SatrNum, IntSerial";
            _residList = _db.Query<ResidJoinList>(query, new { AnbarCode = anbarCode, AmaliatCode = txtAmaliatCode.Text.Trim(), Num = num }).ToList();
            gridControl1.DataSource = _residList;
            gridView1.BestFitColumns(true);
        }

        /// <summary>
        /// F1 on a code opens its list; the row chosen fills the code and its title.
        /// </summary>
        private void Search(KeyEventArgs e, BrilavioEnums.SearchType searchType, Action<object> chosen)
        {
            // Any key other than F1 passes through. The typed codes travel in filterData to the
            // search form.
            if (e.KeyCode != Keys.F1) return;
            var filterData = new ResidFilterData { AnbarCode = txtAnbarCode.Text.Trim(), AmaliatCode = txtAmaliatCode.Text.Trim() };
            using (var frmSearch = new FrmSearchBrilavio(searchType, filterData))
            {
                // The callback runs while the dialog is open; the dialog is disposed after it
                // closes.
                frmSearch.SearchCompleted += (_, o1) => chosen(o1);
                frmSearch.ShowDialog();
            }
        }

        private void txtAnbarCode_KeyDown(object sender, KeyEventArgs e)
        {
            Search(e, BrilavioEnums.SearchType.Anbar, o1 =>
            {
                // Rows of another type are ignored.
                if (!(o1 is AnbarList anbar)) return;
                txtAnbarCode.Text = anbar.Code;
                lblAnbarName.Text = anbar.Onvan;
            });
        }

        private void txtAmaliatCode_KeyDown(object sender, KeyEventArgs e)
        {
            Search(e, BrilavioEnums.SearchType.Amaliat, o1 =>
            {
                if (!(o1 is AmaliatList amaliat)) return;
                txtAmaliatCode.Text = amaliat.Code;
                lblAmaliatName.Text = amaliat.Onvan;
            });
        }

        private void txtResidCode_KeyDown(object sender, KeyEventArgs e)
        {
            Search(e, BrilavioEnums.SearchType.Resid, o1 =>
            {
                if (o1 is ResidList resid) txtResidCode.Text = resid.Num.ToString();
            });
        }

        private async Task<List<KalaImageBrilavio>> GetKalaImages()
        {
            return await (await MyDataRepository.Instance).GetKalaImagesBrilavioAsync();
        }

        private void bsiCreateNewFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            new FrmPrintFormats().ShowDialog();
            // Reloads the list after the format editor closes, so new or renamed formats appear.
            RefreshPrintFormats();
        }

        private void bsiKalaImages_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            new FrmKalaImageBrilavio().ShowDialog();
        }

        private void bsiSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            new FrmPassword().ShowDialog();
            // After the settings dialog, the shared connection picks up the connection string
            // again, so later queries use the new settings.
            _db.ConnectionString = AppUtility.GetConnectionString();
        }

        private void bsiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            new FrmAboutBox().ShowDialog();
        }

        private void bsiExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Keeps only the selected rows: the selection is flipped and the rest deleted from the view.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // For example, with rows 1 and 3 of 0–4 selected, inverting leaves 0, 2 and 4
            // selected; those are deleted, and only 1 and 3 remain to print.
            for (int i = 0; i < gridView1.RowCount; i++)
                gridView1.InvertRowSelection(i);
            gridView1.DeleteSelectedRows();
        }

        private async void btnPrintFormat_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.ItemIndex >= 0)
            {
                if (!(cboPrintFormats.GetSelectedDataRow() is PrintFormatBase printFormatBase)) return;
                var printFormat = await GetPrintFormatFromBase(printFormatBase);
                // Holding Ctrl while clicking print opens the report designer instead of printing.
                if (Control.ModifierKeys == Keys.Control)
                    DesignUserReport(printFormat);
                else LoadUserReport(printFormat);
            }
            else XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
        }

        private async void btnPreview_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.ItemIndex >= 0)
            {
                if (!(cboPrintFormats.GetSelectedDataRow() is PrintFormatBase printFormatBase)) return;
                PreviewUserReport(await GetPrintFormatFromBase(printFormatBase));
            }
            else XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
        }

        /// <summary>
        /// Loads the format's .frx with the filtered rows, the product images, the Persian date
        /// parameters and the background image; false when the file is missing.
        /// </summary>
        private async Task<bool> PrepareReport(Report report, PrintFormat printFormat)
        {
            var reportPath = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";
            if (!File.Exists(reportPath))
            {
                XtraMessageBox.Show("فایل گزارش یافت نشد");
                return false;
            }
            report.Load(reportPath);
            // Only the filtered rows are registered, so the grid's filter and the keep-selected
            // deletion decide what prints.
            report.RegisterData(GetFilteredData(), "جدول بارکد");
            report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
            report.GetDataSource("جدول بارکد").Enabled = true;
            // The date parameters use the Persian calendar; for example, year, month, day of month
            // and day of year of today.
            report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
            report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
            (report.FindObject("Picture1") as PictureObject)?.SetImageData(printFormat.BgImageByte);
            // Binding the Data1 band makes it repeat once per barcode row.
            if (report.FindObject("Data1") is DataBand db) db.DataSource = report.GetDataSource("جدول بارکد");
            return true;
        }

        private async void LoadUserReport(PrintFormat printFormat)
        {
            // Stops before loading any file when the filter leaves no rows.
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای چاپ وجود ندارد");
                return;
            }
            using (var report = new Report())
            {
                if (!await PrepareReport(report, printFormat)) return;
                if (printFormat.PrintType == PrintType.WindowsPrint)
                {
                    Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;
                    report.Show();
                }
                // Image mode prepares every page, empties Temp and writes each page as a 200 dpi
                // JPEG, then FrmPrintImage takes over. A PrintType other than these two produces
                // nothing after loading.
                if (printFormat.PrintType == PrintType.WindowsImageView)
                {
                    report.Prepare();
                    CheckImageTempDirectory();
                    for (int i = 0; i < report.PreparedPages.Count; i++)
                    {
                        // CurPage is 1-based while file names are 0-based: page 1 becomes 0.jpg.
                        report.Export(new ImageExport
                        {
                            ImageFormat = ImageExportFormat.Jpeg,
                            PageRange = PageRange.Current,
                            CurPage = i + 1,
                            Resolution = 200,
                            JpegQuality = 100
                        }, string.Format(_imageStorePath + @"\{0}.jpg", i));
                    }
                    using (var frm = new FrmPrintImage())
                        frm.ShowDialog();
                }
            }
        }

        private async void PreviewUserReport(PrintFormat printFormat)
        {
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای نمایش وجود ندارد");
                return;
            }
            using (var report = new Report())
            {
                if (!await PrepareReport(report, printFormat)) return;
                // A preparation error is shown as a message, and the preview still opens
                // afterwards.
                try
                {
                    report.Prepare();
                }
                catch (Exception e)
                {
                    XtraMessageBox.Show(e.Message);
                }
                // Preview offers only Close. PreviewSettings is global, so LoadUserReport sets
                // Print and Close again before its own preview.
                Config.PreviewSettings.Buttons = PreviewButtons.Close;
                report.ShowPrepared();
            }
        }

        private async void DesignUserReport(PrintFormat printFormat)
        {
            // The designer opens only when PrepareReport found the file.
            using (var report = new Report())
                if (await PrepareReport(report, printFormat)) report.Design();
        }

        /// <summary>
        /// Empties the folder of page images, at start and before each image export.
        /// </summary>
        private void CheckImageTempDirectory()
        {
            // The folder is deleted with its contents and recreated empty, so pages from an
            // earlier, longer report never linger.
            if (Directory.Exists(_imageStorePath))
                Directory.Delete(_imageStorePath, true);
            Directory.CreateDirectory(_imageStorePath);
        }

        private List<ResidJoinList> GetFilteredData()
        {
            // These are the rows that pass the grid's auto-filter, in the grid's current sort
            // order.
            return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<ResidJoinList>().ToList();
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            lblCount.Text = $"تعداد : {GetFilteredData().Count}";
        }

        private void btnSearchFormat_Click(object sender, EventArgs e)
        {
            // Reloads the formats before the search dialog opens; the format picked there comes
            // back through SetRepFormat.
            RefreshPrintFormats();
            new FrmSearchPrintFormats().ShowDialog();
        }

        /// <summary>
        /// The format chosen in FrmSearchPrintFormats.
        /// </summary>
        public void SetRepFormat(PrintFormat printFormat)
        {
            // ValueMember is Id, so setting EditValue to the Id selects the matching entry.
            cboPrintFormats.EditValue = printFormat.Id;
        }

        private void FrmChapBrilavio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control as Tab would.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            new FrmYearActivation().ShowDialog();
        }
    }
}
