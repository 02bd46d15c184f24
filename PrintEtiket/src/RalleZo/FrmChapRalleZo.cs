/*
 * Loads the Cardtagheh rows of one card number into a grid and lets the user narrow them with the
 * grid's filter row and the selection filter. The rows still visible are fed to a FastReport .frx
 * named by the chosen print format. The print-format and yarn lookups come from MyDataRepository
 * and are reloaded after the dialogs that edit them close, while card rows come straight from SQL
 * Server through Dapper on a static connection. Printing opens the designer, the FastReport
 * preview or the report window. It can also export each prepared page as a JPEG into a Temp
 * folder, which is emptied at startup and before every export, and then opens FrmPrintImage.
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
using PrintEtiket.Model.RalleZo;
using PrintEtiket.Repository;

namespace PrintEtiket.RalleZo
{
    /// <summary>
    /// Labels of a roll card's carpets (Cardtagheh of the card number typed), printed through the
    /// chosen format's .frx with the warp and weft yarns chosen from the local JensNakhTar and
    /// JensNakhPood lists; product images per design and colour.
    /// </summary>
    public class FrmChapRalleZo : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Label lblCount;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextEdit txtCardNo;
        private LookUpEdit cboJensNakhTar;
        private LookUpEdit cboJensNakhPood;
        private SimpleButton btnLoadData;
        private SimpleButton button1;
        private SimpleButton btnPrintFormat;
        private SimpleButton btnPreview;
        private SimpleButton btnSearchFormat;
        private LookUpEdit cboPrintFormats;
        private GridControl gridControl1;
        private GridView gridView1;
        private BarManager barManager1;
        private Bar bar2;
        private BarSubItem barSubItem1;
        private BarSubItem bsiCreateNewFormat;
        private BarSubItem bsiKalaImages;
        private BarSubItem bsiJensNakhTar;
        private BarSubItem bsiJensNakhPood;
        private SkinBarSubItem skinBarSubItem1;
        private BarSubItem bsiSetting;
        private BarSubItem bsiAbout;
        private BarSubItem bsiExit;
        private AlertControl alertControl1;

        /// <summary>
        /// Exported pages are written here as 0.jpg, 1.jpg, …; CheckImageTempDirectory deletes and
        /// recreates it so earlier pages never mix with new ones.
        /// </summary>
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        /// <summary>
        /// Static, so every instance shares one connection; the constructor replaces it and
        /// bsiSetting_ItemClick rewrites its connection string.
        /// </summary>
        private static IDbConnection _db;
        /// <summary>
        /// Supplies the Persian-calendar year, month and day values passed to the report.
        /// </summary>
        private readonly PersianCalendar _pc = new PersianCalendar();
        private List<Cardtagheh> _kalaList = new List<Cardtagheh>();

        public FrmChapRalleZo(bool isTrial, int diffOfDates)
        {
            InitializeComponent();
            _db = new SqlConnection(AppUtility.GetConnectionString());
            RefreshPrintFormats();
            RefreshJensNakhs();
            CheckImageTempDirectory();
            // The alert appears when 7 or fewer days remain and the copy is not a trial: 7 shows
            // it, 8 does not, and a negative count also shows it.
            if (diffOfDates <= 7 && !isTrial)
            {
                // Clicking the alert opens FrmYearActivation through alertControl1_AlertClick.
                alertControl1.Show(this, "بروزرسانی سالیانه",
                    $"نرم افزار تا {diffOfDates} روز دیگر غیر فعال خواهد شد لطفا با شماره 02100000000 تماس بگیرید");
            }
        }

        private async void RefreshPrintFormats()
        {
            var printFormatBases = await (await MyDataRepository.Instance).GetPrintFormatBasesAsync();
            cboPrintFormats.Properties.DataSource = printFormatBases;
            cboPrintFormats.Properties.DisplayMember = nameof(PrintFormatBase.Title);
            cboPrintFormats.Properties.ValueMember = nameof(PrintFormatBase.Id);
            // The first format is picked only when nothing is selected, so a reload after creating
            // a format keeps the user's current choice.
            if (cboPrintFormats.ItemIndex < 0 && printFormatBases.Count > 0)
                cboPrintFormats.ItemIndex = 0;
        }

        private async void RefreshJensNakhs()
        {
            var repository = await MyDataRepository.Instance;
            cboJensNakhTar.Properties.DataSource = await repository.GetJensNakhTarsAsync();
            cboJensNakhPood.Properties.DataSource = await repository.GetJensNakhPoodsAsync();
            // Both lookups use JensNakhTar's member names, so JensNakhPood must also expose Title
            // and Id for its lookup to bind.
            foreach (var edit in new[] { cboJensNakhTar, cboJensNakhPood })
            {
                edit.Properties.DisplayMember = nameof(JensNakhTar.Title);
                edit.Properties.ValueMember = nameof(JensNakhTar.Id);
            }
        }

        /// <summary>
        /// Setting EditValue to the Id selects the row whose Id matches, because Id is the lookup's
        /// ValueMember.
        /// </summary>
        public void SetRepFormat(PrintFormat printFormat)
        {
            cboPrintFormats.EditValue = printFormat.Id;
        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Clearing the filters first keeps an old card's filter from hiding the new card's
            // rows.
            gridView1.ClearColumnsFilter();
            const string query = "Select * From Cardtagheh Where CardNo = @CardNo Order By serialfarsh";
            // The typed number goes through Convert2EnNumber and Trim before being bound as the
            // @CardNo parameter.
            _kalaList = _db.Query<Cardtagheh>(query, new { CardNo = txtCardNo.Text.Convert2EnNumber().Trim() }).ToList();
            gridControl1.DataSource = _kalaList;
            // Column widths are fitted to the content because ColumnAutoWidth is off.
            gridView1.BestFitColumns(true);
        }

        private async Task<List<KalaImageRalleZo>> GetKalaImages()
        {
            return await (await MyDataRepository.Instance).GetKalaImagesRalleZoAsync();
        }

        private List<Cardtagheh> GetFilteredData()
        {
            // Returns the rows that pass the grid's filters in display order, so the printed
            // labels follow the grid's sort.
            return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<Cardtagheh>().ToList();
        }

        /// <summary>
        /// Hides the rows not selected, as "فیلتر انتخابی" does in the other label forms.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Inverting every row and then deleting the selection keeps only the rows that were
            // selected: with rows 0–4 and rows 1 and 3 selected, rows 0, 2 and 4 are removed from
            // _kalaList; btnLoadData_Click reloads them.
            for (int i = 0; i < gridView1.RowCount; i++)
                gridView1.InvertRowSelection(i);
            gridView1.DeleteSelectedRows();
        }

        private async Task<PrintFormat> GetSelectedPrintFormat()
        {
            // Returns null when no format is chosen, and both print buttons stop on null.
            if (!(cboPrintFormats.GetSelectedDataRow() is PrintFormatBase printFormatBase))
            {
                XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
                return null;
            }
            return await (await MyDataRepository.Instance).GetPrintFormatAsync(printFormatBase.Id);
        }

        private async void btnPrintFormat_Click(object sender, EventArgs e)
        {
            var printFormat = await GetSelectedPrintFormat();
            if (printFormat == null) return;
            // Holding Ctrl while clicking print opens the report designer instead of printing.
            if (Control.ModifierKeys == Keys.Control)
                ShowUserReport(printFormat, true, false);
            else ShowUserReport(printFormat, false, false);
        }

        private async void btnPreview_Click(object sender, EventArgs e)
        {
            var printFormat = await GetSelectedPrintFormat();
            if (printFormat != null) ShowUserReport(printFormat, false, true);
        }

        /// <summary>
        /// Fills the format's .frx with the filtered rows ("جدول بارکد"), the product images
        /// ("جدول عکس محصولات") and the date parameters, then designs, previews or prints it (the
        /// format's PrintType: the report window, or page images shown in FrmPrintImage).
        /// </summary>
        private async void ShowUserReport(PrintFormat printFormat, bool design, bool preview)
        {
            var reportPath = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";
            var data = GetFilteredData();
            // The designer may open with no rows, so a format can be edited before any card is
            // loaded.
            if (!design && data.Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای چاپ وجود ندارد");
                return;
            }
            if (!File.Exists(reportPath))
            {
                XtraMessageBox.Show("فایل گزارش یافت نشد");
                return;
            }
            using (var report = new Report())
            {
                report.Load(reportPath);
                // These names must match the data-source names used inside the .frx.
                report.RegisterData(data, "جدول بارکد");
                report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                report.GetDataSource("جدول بارکد").Enabled = true;
                report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                report.SetParameterValue("CardNo", txtCardNo.Text);
                var tar = cboJensNakhTar.GetSelectedDataRow() as JensNakhTar;
                var pood = cboJensNakhPood.GetSelectedDataRow() as JensNakhPood;
                report.SetParameterValue("JensNakhTar", tar?.Title ?? "");
                report.SetParameterValue("JensNakhTarEn", tar?.EnTitle ?? "");
                report.SetParameterValue("JensNakhPood", pood?.Title ?? "");
                report.SetParameterValue("JensNakhPoodEn", pood?.EnTitle ?? "");
                (report.FindObject("Picture1") as PictureObject)?.SetImageData(printFormat.BgImageByte);
                // Binding Data1 to the barcode table makes that band repeat once per filtered row.
                if (report.FindObject("Data1") is DataBand db) db.DataSource = report.GetDataSource("جدول بارکد");
                if (design)
                    report.Design();
                else if (preview)
                {
                    try
                    {
                        report.Prepare();
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(e.Message);
                    }
                    // Config.PreviewSettings is global, so this button set stays in effect for
                    // later reports until another branch changes it.
                    Config.PreviewSettings.Buttons = PreviewButtons.Close;
                    report.ShowPrepared();
                }
                else if (printFormat.PrintType == PrintType.WindowsImageView)
                {
                    report.Prepare();
                    // The folder is cleared before exporting, so its files match this report's
                    // pages only.
                    CheckImageTempDirectory();
                    for (int i = 0; i < report.PreparedPages.Count; i++)
                    {
                        // FastReport pages are numbered from 1 while file names start at 0: page 1
                        // becomes 0.jpg.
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
                else
                {
                    // Other print types keep whichever preview buttons were set last.
                    if (printFormat.PrintType == PrintType.WindowsPrint)
                        Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;
                    report.Show();
                }
            }
        }

        private void CheckImageTempDirectory()
        {
            if (Directory.Exists(_imageStorePath))
                Directory.Delete(_imageStorePath, true);
            Directory.CreateDirectory(_imageStorePath);
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // The count shows the rows that pass the filters, which is what ShowUserReport would
            // print, not the total loaded.
            lblCount.Text = $"تعداد : {GetFilteredData().Count}";
        }

        private void btnSearchFormat_Click(object sender, EventArgs e)
        {
            RefreshPrintFormats();
            new FrmSearchPrintFormats().ShowDialog();
        }

        private void bsiCreateNewFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Menus are closed first so the dropdown does not stay open over the modal dialog.
            barManager1.CloseMenus();
            new FrmPrintFormats().ShowDialog();
            RefreshPrintFormats();
        }

        private void bsiKalaImages_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            new FrmKalaImageRalleZo().ShowDialog();
        }

        private void bsiJensNakhTar_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            new FrmJensNakhTar().ShowDialog();
            RefreshJensNakhs();
        }

        private void bsiJensNakhPood_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            new FrmJensNakhPood().ShowDialog();
            RefreshJensNakhs();
        }

        private void bsiSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            new FrmPassword().ShowDialog();
            // The connection string is read again after the settings dialog, so later card queries
            // use the new value.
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

        private void FrmChapRalleZo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus like Tab; KeyPreview lets the form see the key before the focused
            // editor does.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            new FrmYearActivation().ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns barManager1 and alertControl1, so disposing it releases both.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the handlers; the Fill grid is added before the bottom
        /// and top panels so they claim their edges first, and the BeginInit/EndInit pairs stop the
        /// grid and bars from laying out until setup is complete.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel { Dock = DockStyle.Top, Size = new Size(849, 66) };
            label1 = new Label { Text = "شماره کارت :", Location = new Point(770, 24), AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            txtCardNo = new TextEdit { Name = "txtCardNo", Location = new Point(660, 20), Size = new Size(100, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            label2 = new Label { Text = "نخ تار / پود :", Location = new Point(580, 24), AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cboJensNakhTar = new LookUpEdit { Location = new Point(470, 20), Size = new Size(100, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cboJensNakhPood = new LookUpEdit { Location = new Point(360, 20), Size = new Size(100, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnLoadData = new SimpleButton { Text = "  فراخوانی", Location = new Point(225, 11), Size = new Size(125, 40), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            lblCount = new Label { Text = "تعداد : 0", Location = new Point(12, 10), Size = new Size(206, 43), Font = new Font("B Titr", 18F, FontStyle.Bold), ForeColor = Color.FromArgb(192, 0, 0), TextAlign = ContentAlignment.MiddleCenter };
            panel2 = new Panel { Dock = DockStyle.Bottom, Size = new Size(849, 74) };
            label3 = new Label { Text = "قالب : ", Location = new Point(786, 31), AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cboPrintFormats = new LookUpEdit { Location = new Point(549, 28), Size = new Size(231, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cboPrintFormats.Properties.NullText = "[هیچ قالبی وجود ندارد!]";
            btnSearchFormat = new SimpleButton { Location = new Point(523, 28), Size = new Size(24, 20), Text = "...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnPrintFormat = new SimpleButton { Text = "چاپ", Location = new Point(380, 15), Size = new Size(131, 45), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnPreview = new SimpleButton { Text = "پیش نمایش", Location = new Point(243, 15), Size = new Size(131, 45), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            button1 = new SimpleButton { Text = "فیلتر انتخابی", Location = new Point(6, 3), Size = new Size(94, 34) };
            gridControl1 = new GridControl { Dock = DockStyle.Fill };
            gridView1 = new GridView();
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            barSubItem1 = new BarSubItem { Caption = "اطلاعات پایه" };
            bsiCreateNewFormat = new BarSubItem { Caption = "قالب های چاپ" };
            bsiKalaImages = new BarSubItem { Caption = "تصویر محصولات" };
            bsiJensNakhTar = new BarSubItem { Caption = "جنس نخ تار" };
            bsiJensNakhPood = new BarSubItem { Caption = "جنس نخ پود" };
            skinBarSubItem1 = new SkinBarSubItem { Caption = "انتخاب تم" };
            bsiSetting = new BarSubItem { Caption = "تنظیمات" };
            bsiAbout = new BarSubItem { Caption = "درباره" };
            bsiExit = new BarSubItem { Caption = "خروج" };
            alertControl1 = new AlertControl(components);
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();

            panel1.Controls.AddRange(new Control[] { label1, txtCardNo, label2, cboJensNakhTar, cboJensNakhPood, btnLoadData, lblCount });
            panel2.Controls.AddRange(new Control[] { label3, cboPrintFormats, btnSearchFormat, btnPrintFormat, btnPreview, button1 });
            btnLoadData.Click += btnLoadData_Click;
            btnSearchFormat.Click += btnSearchFormat_Click;
            btnPrintFormat.Click += btnPrintFormat_Click;
            btnPreview.Click += btnPreview_Click;
            button1.Click += button1_Click;

            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowCountChanged += gridView1_RowCountChanged;

            barManager1.Bars.AddRange(new[] { bar2 });
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barSubItem1, bsiSetting, bsiAbout, bsiExit, bsiCreateNewFormat, bsiKalaImages, bsiJensNakhTar, bsiJensNakhPood, skinBarSubItem1 });
            barManager1.MainMenu = bar2;
            bar2.BarName = "Main menu";
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(barSubItem1), new LinkPersistInfo(skinBarSubItem1), new LinkPersistInfo(bsiSetting), new LinkPersistInfo(bsiAbout), new LinkPersistInfo(bsiExit) });
            barSubItem1.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(bsiCreateNewFormat), new LinkPersistInfo(bsiKalaImages), new LinkPersistInfo(bsiJensNakhTar), new LinkPersistInfo(bsiJensNakhPood) });
            bsiCreateNewFormat.ItemClick += bsiCreateNewFormat_ItemClick;
            bsiKalaImages.ItemClick += bsiKalaImages_ItemClick;
            bsiJensNakhTar.ItemClick += bsiJensNakhTar_ItemClick;
            bsiJensNakhPood.ItemClick += bsiJensNakhPood_ItemClick;
            bsiSetting.ItemClick += bsiSetting_ItemClick;
            bsiAbout.ItemClick += bsiAbout_ItemClick;
            bsiExit.ItemClick += bsiExit_ItemClick;
            alertControl1.FormLocation = AlertFormLocation.TopLeft;
            alertControl1.AlertClick += alertControl1_AlertClick;

            ClientSize = new Size(849, 684);
            Controls.Add(gridControl1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new Font("Tahoma", 8.25F);
            KeyPreview = true;
            Name = "FrmChapRalleZo";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "چاپ بارکد";
            WindowState = FormWindowState.Maximized;
            KeyDown += FrmChapRalleZo_KeyDown;
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
        }
    }
}
