/*
 * Loads unprinted barcode rows from SQL Server into a filterable grid and prints them through a
 * FastReport .frx template picked from a list of print formats. The connection string comes from
 * encrypted values in Setting.ini, and formats and product images come from MyDataRepository. The
 * rows that pass the grid's filter, read by GetFilteredData, are the one source for the count
 * label, the report data and the IsPrinted update. Printing runs btnPrintFormat_Click,
 * GetPrintFormatFromBase, LoadUserReport, then SetIsPrinted, which reloads the grid. Preview and
 * design build the same report but never mark rows. Data must be loaded and a format selected
 * before either button does anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using FastReport;
using FastReport.Data;
using FastReport.Export.Image;
using FastReport.Utils;
using PrintEtiket.Model;
using PrintEtiket.Model.Garnobex;
using PrintEtiket.Repository;

namespace PrintEtiket.Garnobex
{
    /// <summary>
    /// Holds one shared database connection plus per-form grid data, and calls both the repository
    /// and the connection directly from UI event handlers.
    /// </summary>
    public class FrmChapGarnobex : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCount;
        private SimpleButton button1;
        private System.Windows.Forms.Label label3;
        private SimpleButton btnPrintFormat;
        private LookUpEdit cboPrintFormats;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton btnPreview;
        private SimpleButton btnSearchFormat;
        private SimpleButton btnLoadData;
        private OpenFileDialog openFileDialog1;
        private BarManager barManager1;
        private Bar bar2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem barSubItem1;
        private BarSubItem bsiCreateNewFormat;
        private BarSubItem bsiKalaImages;
        private BarSubItem bsiSetting;
        private BarSubItem bsiAbout;
        private BarSubItem bsiExit;
        private SkinBarSubItem skinBarSubItem1;
        private AlertControl alertControl1;
        private OpenFileDialog openFileDialog2;

        /// <summary>
        /// Folder under the startup directory where image-view mode writes one JPEG per prepared
        /// page. CheckImageTempDirectory empties it.
        /// </summary>
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        /// <summary>
        /// One SqlConnection object is shared by all instances, and each constructor replaces it.
        /// Dapper opens a closed connection for each call and closes it again, so it normally sits
        /// closed between queries.
        /// </summary>
        private static IDbConnection _db;
        /// <summary>
        /// Supplies the Persian year, month, day and day-of-year parameters given to every report.
        /// </summary>
        private readonly PersianCalendar _pc = new PersianCalendar();
        /// <summary>
        /// Replaced on every load with a new list, which is then bound to the grid.
        /// </summary>
        private List<BarcodeList> _kalaList = new List<BarcodeList>();
        
        /// <summary>
        /// InitializeComponent has to run first, because RefreshPrintFormats writes into
        /// cboPrintFormats. diffOfDates is used only for the renewal alert.
        /// </summary>
        public FrmChapGarnobex(bool isTrial, int diffOfDates)
        {
            InitializeComponent();
            // Only builds the connection object from the ini file. The connection is not opened
            // here.
            _db = new SqlConnection(GetConnectionString());
            // This is async void and not awaited, so the constructor returns before the format
            // list arrives. The combo fills in later, on the UI thread.
            RefreshPrintFormats();

            // Clears any images left from an earlier run before this form can export new ones.
            CheckImageTempDirectory();
            // The renewal alert only shows for non-trial runs within seven days of expiry. Zero or
            // a negative diffOfDates also passes this test.
            if (diffOfDates <= 7 && !isTrial)
            {
                alertControl1.Show(this, "بروزرسانی سالیانه",
                    $"نرم افزار تا {diffOfDates} روز دیگر غیر فعال خواهد شد لطفا با شماره 02100000000 تماس بگیرید");
            }
        }

        /// <summary>
        /// Called at startup, after the formats dialog closes and before the search dialog opens.
        /// It rebinds the lookup each time without clearing the current selection.
        /// </summary>
        private async void RefreshPrintFormats()
        {
            // The repository is awaited twice: first to get the instance, then to run the query
            // itself.
            var printFormatBases = await (await MyDataRepository.Instance).GetPrintFormatBasesAsync();
            cboPrintFormats.Properties.DataSource = printFormatBases;
            cboPrintFormats.Properties.DisplayMember = nameof(PrintFormatBase.Title);
            // Id is the ValueMember, so EditValue holds a format Id. SetRepFormat relies on this
            // to select a format.
            cboPrintFormats.Properties.ValueMember = nameof(PrintFormatBase.Id);

            cboPrintFormats.Properties.ForceInitialize();
            // ForceInitialize applies the new binding, and PopulateColumns then builds one lookup
            // column per bound field. The hiding loop below needs those columns to exist.
            cboPrintFormats.Properties.PopulateColumns();
            // Every generated lookup column is hidden except the Title display column, so the
            // drop-down shows titles only.
            for (int i = 0; i < cboPrintFormats.Properties.Columns.Count; i++)
                cboPrintFormats.Properties.Columns[i].Visible = false;

            // The column is found by the DisplayMember name, so this line depends on
            // PrintFormatBase exposing a Title field.
            cboPrintFormats.Properties.Columns[cboPrintFormats.Properties.DisplayMember].Visible = true;
            cboPrintFormats.Properties.ShowHeader = false;

            // The first format is selected only when nothing is selected yet, so a refresh keeps
            // what the user already chose.
            if (cboPrintFormats.ItemIndex < 0 && printFormatBases.Count > 0)
                cboPrintFormats.ItemIndex = 0;
        }

        /// <summary>
        /// Loads the full format for the chosen summary row by Id. The full format carries the
        /// template file name, background image bytes and print type that the report methods use.
        /// </summary>
        private async Task<PrintFormat> GetPrintFormatFromBase(PrintFormatBase printFormatBase)
        {
            return await (await MyDataRepository.Instance).GetPrintFormatAsync(printFormatBase.Id);
        }

        /// <summary>
        /// SetIsPrinted also calls this, with a null sender. Clearing the column filters first
        /// keeps old auto-filter-row values from hiding the freshly loaded rows.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            gridView1.ClearColumnsFilter();
            // Only rows with IsPrinted = 0 are loaded, joined to their SKU by calite code.
            // Barcodes without a matching SKU row are left out.
            const string query = "SELECT * FROM Tbl_FarshBarcode inner join Tbl_CaliteSKU on Tbl_CaliteSKU.Fld_CaliteCode = Tbl_FarshBarcode.Fk_CaliteCode Where IsPrinted = 0";
            // Dapper maps the result columns to BarcodeList properties by name and runs the query
            // on the UI thread.
            _kalaList = _db.Query<BarcodeList>(query).ToList();
            RefreshGrid(_kalaList);
        }

        private void RefreshGrid(List<BarcodeList> barcodeLists)
        {
            gridControl1.DataSource = barcodeLists;
            // Passing true fits every column to its content. ColumnAutoWidth is off, so the
            // columns may grow wider than the grid and scroll.
            gridView1.BestFitColumns(true);
        }

        /// <summary>
        /// Builds a SQL Server login string from four encrypted ini values in the Connection
        /// section. IntegratedSecurity is set false, so the user name and password are always what
        /// authenticate.
        /// </summary>
        private string GetConnectionString()
        {
            MyEncryptor encryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
            IniFile ini = new IniFile(Application.StartupPath + @"\Setting.ini");

            string tmpServer = ini.IniReadValue("Connection", "Server");
            string tmpDataBase = ini.IniReadValue("Connection", "DbName");
            string tmpUser = ini.IniReadValue("Connection", "User");
            string tmpPassword = ini.IniReadValue("Connection", "Password");

            // A blank or whitespace-only ini value gives an empty connection part and is never
            // passed to Decrypt. A value with text is decrypted as it is stored, without trimming.
            string server = string.IsNullOrEmpty(tmpServer.Trim()) ? "" : encryptor.Decrypt(tmpServer);
            string database = string.IsNullOrEmpty(tmpDataBase.Trim()) ? "" : encryptor.Decrypt(tmpDataBase);
            string user = string.IsNullOrEmpty(tmpUser.Trim()) ? "" : encryptor.Decrypt(tmpUser);
            string password = string.IsNullOrEmpty(tmpPassword.Trim()) ? "" : encryptor.Decrypt(tmpPassword);
            // The builder quotes each part as the connection-string format requires, so a
            // decrypted value with special characters cannot break the string.
            return new SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = database,
                UserID = user,
                Password = password,
                IntegratedSecurity = false
            }.ConnectionString;
        }

        /// <summary>
        /// Supplies the second report data source, the product image table.
        /// </summary>
        private async Task<List<KalaImage>> GetKalaImages()
        {
            return await (await MyDataRepository.Instance).GetKalaImagesAsync();
        }

        private void bsiCreateNewFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the open menu before the modal dialog takes focus.
            barManager1.CloseMenus();
            var f = new FrmPrintFormats();
            f.ShowDialog();
            // Runs after the dialog closes, so new or edited formats show up in the lookup.
            RefreshPrintFormats();
        }

        private void bsiKalaImages_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The product images menu item only closes the menus and opens nothing.
            barManager1.CloseMenus();
        }

        private void bsiSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The connection string is reassigned below whatever the dialog returns. SqlConnection
            // only allows this while the connection is closed.
            var f = new FrmPassword();
            f.ShowDialog();
            // The settings dialog may change the ini values, so the shared connection string is
            // read again afterwards. _db is static, so this change is seen by every instance of
            // this form.
            _db.ConnectionString = GetConnectionString();
        }

        private void bsiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmAboutBox frmAboutBox = new FrmAboutBox();
            frmAboutBox.ShowDialog();
        }

        private void bsiExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Ends the message loop for the whole application, not just this form.
            Application.Exit();
        }



        /// <summary>
        /// Hides the rows the user selected: each visible row's selection is flipped, so the
        /// previously unselected rows end up selected and are then removed from the grid view. The
        /// rows stay in _kalaList, and a reload from the database brings them back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Example: five visible rows with rows 1 and 3 selected. After inversion rows 0, 2 and
            // 4 are selected and deleted, leaving rows 1 and 3. RowCount counts only rows that
            // pass the filter, so filtered-out rows are untouched. This relies on MultiSelect
            // being on.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                gridView1.InvertRowSelection(i);
            }

            gridView1.DeleteSelectedRows();
        }

        /// <summary>
        /// Needs a selected format. If the selected data row is not a PrintFormatBase, the handler
        /// returns without any message.
        /// </summary>
        private async void btnPrintFormat_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.ItemIndex >= 0)
            {
                if (!(cboPrintFormats.GetSelectedDataRow() is PrintFormatBase printFormatBase)) return;
                // ModifierKeys is read after this await finishes, so the Ctrl state that counts is
                // the one at that moment. The test is for Ctrl alone: Ctrl+Shift prints instead of
                // opening the designer.
                var printFormat = await GetPrintFormatFromBase(printFormatBase);
                // Holding Ctrl while clicking Print opens the template designer instead of
                // printing.
                if (Control.ModifierKeys == Keys.Control)
                    DesignUserReport(printFormat);
                else LoadUserReport(printFormat);
            }
            else XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
        }

        /// <summary>
        /// The template path is Reports\&lt;ReportFileName&gt;.frx under the startup folder. For
        /// example, a ReportFileName of "Label" gives ...\Reports\Label.frx. If the file is
        /// missing, control skips the whole block and reaches the not-found message.
        /// </summary>
        private async void LoadUserReport(PrintFormat printFormat)
        {
            var reportPath = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";
            // GetFilteredData is read again below, so the report gets the rows as they are after
            // this empty check.
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای چاپ وجود ندارد");
                return;
            }

            using (var report = new Report())
            {
                if (File.Exists(reportPath))
                {
                    // The template must be loaded before data is registered and parameters are
                    // set, because those calls act on the loaded report.
                    report.Load(reportPath);
                    // The band and picture names Data1 and Picture1 must match the .frx template.
                    // If they are missing, the as cast gives null, and the band binding and
                    // background image are skipped.
                    var db = report.FindObject("Data1") as DataBand;
                    report.RegisterData(GetFilteredData(), "جدول بارکد");
                    // The image list is awaited while the report is still open inside the using
                    // block, so the report stays alive across the await.
                    report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    // The report data source names here must match the names used inside the .frx
                    // templates.
                    report.GetDataSource("جدول بارکد").Enabled = true;
                    // The date parameters come from the Persian calendar, read separately from
                    // DateTime.Now, so a run at midnight could mix values from two days.
                    report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    // When Picture1 is absent, pb is null. A using statement skips Dispose for
                    // null, and the null-conditional call skips the image.
                    using (var pb = report.FindObject("Picture1") as PictureObject)
                    {
                        pb?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = report.GetDataSource("جدول بارکد");
                        if (printFormat.PrintType == PrintType.WindowsPrint)
                        {
                            // Windows print mode limits the preview toolbar to Print and Close
                            // before showing the report.
                            FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;
                            // Show prepares the report itself. The button setting above is global
                            // in FastReport's Config, so it stays in force for later previews
                            // until another path changes it.
                            report.Show();
                        }

                        if (printFormat.PrintType == PrintType.WindowsImageView)
                        {
                            // Prepare fills PreparedPages, which the export loop below counts and
                            // reads.
                            report.Prepare();
                            // The temp folder is deleted and recreated before export, so only the
                            // pages of this run are left in it for FrmPrintImage.
                            CheckImageTempDirectory();

                            // FastReport pages are numbered from one and the loop index from zero.
                            // For three prepared pages the files are 0.jpg, 1.jpg and 2.jpg,
                            // exported from CurPage 1, 2 and 3.
                            for (int i = 0; i < report.PreparedPages.Count; i++)
                            {
                                var fileName = string.Format(_imageStorePath + @"\{0}.jpg", i);
                                // PageRange.Current with CurPage limits each export to one page.
                                // Each page is written at 200 dpi and JPEG quality 100.
                                report.Export(new ImageExport
                                {
                                    ImageFormat = ImageExportFormat.Jpeg,
                                    PageRange = PageRange.Current,
                                    CurPage = i + 1,
                                    Resolution = 200,
                                    JpegQuality = 100
                                }, fileName);
                            }

                            // Waits one second after the export before opening the image viewer
                            // form.
                            Thread.Sleep(1000);
                            // The viewer is modal, so SetIsPrinted runs only after the user closes
                            // it.
                            using (var frm = new FrmPrintImage())
                                frm.ShowDialog();
                        }
                        // Every printed barcode in the filtered grid is marked printed once the
                        // report is shown or the images are written. This does not depend on
                        // whether the user actually printed from the preview window.
                        SetIsPrinted();

                        // Leaves before the not-found message below, which only a missing template
                        // file should reach.
                        return;
                    }
                }

                XtraMessageBox.Show("فایل گزارش یافت نشد");
            }
        }

        private void SetIsPrinted()
        {
            // The update takes the same filtered, sorted rows that were printed, so the grid
            // filter at print time decides which barcodes are marked. Dapper runs the statement
            // once for each anonymous object in the list.
            var barcodeList = GetFilteredData().Select(x => new { barcode = x.Fld_Barcode }).ToList();

            // @barcode binds to the barcode property of each anonymous object built above.
            const string query = "Update [Tbl_FarshBarcode] set [IsPrinted] = 1  where Fld_Barcode = @barcode";
            _db.Execute(query, barcodeList);
            // This reload clears the column filters and queries only unprinted rows, so the rows
            // just marked drop out of the grid.
            btnLoadData_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the report exactly as LoadUserReport does, but it never calls SetIsPrinted, so
        /// previewed rows stay unprinted and remain in the grid.
        /// </summary>
        private async void PreviewUserReport(PrintFormat printFormat)
        {
            var reportPath = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای نمایش وجود ندارد");
                return;
            }
            using (var report = new Report())
            {
                if (File.Exists(reportPath))
                {
                    report.Load(reportPath);
                    var db = report.FindObject("Data1") as DataBand;
                    report.RegisterData(GetFilteredData(), "جدول بارکد");
                    report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    report.GetDataSource("جدول بارکد").Enabled = true;
                    report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    using (var pb = report.FindObject("Picture1") as PictureObject)
                    {
                        pb?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = report.GetDataSource("جدول بارکد");
                        // If Prepare fails, its message is shown and ShowPrepared is still called.
                        try
                        {
                            report.Prepare();
                        }
                        catch (Exception e)
                        {
                            XtraMessageBox.Show(e.Message);
                        }
                        // Preview mode shows only a Close button, so printing is not offered from
                        // this window.
                        FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.Close;
                        // ShowPrepared shows the pages built by Prepare and does not prepare
                        // again.
                        report.ShowPrepared();
                        return;
                    }
                }

                XtraMessageBox.Show("فایل گزارش یافت نشد");
            }
        }

        /// <summary>
        /// Deletes the image folder with everything in it, then recreates it empty. Any images from
        /// an earlier print are lost, both at form start and before each image export.
        /// </summary>
        private void CheckImageTempDirectory()
        {
            // Delete is recursive, so files in the folder do not block removal.
            if (Directory.Exists(_imageStorePath))
            {
                Directory.Delete(_imageStorePath, true);
                Thread.Sleep(300);
            }
            Directory.CreateDirectory(_imageStorePath);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Unlike printing and preview, there is no empty-data check here, so the designer opens
        /// even with no rows. The data sources and parameters are registered so the designer can
        /// see them.
        /// </summary>
        private async void DesignUserReport(PrintFormat printFormat)
        {
            var reportPath = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";
            using (var report = new Report())
            {
                if (File.Exists(reportPath))
                {
                    report.Load(reportPath);
                    var db = report.FindObject("Data1") as DataBand;
                    report.RegisterData(GetFilteredData(), "جدول بارکد");
                    report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    report.GetDataSource("جدول بارکد").Enabled = true;
                    report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    using (var pb = report.FindObject("Picture1") as PictureObject)
                    {
                        pb?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = report.GetDataSource("جدول بارکد");
                        // The designer receives the same background image and data band binding as
                        // a print run.
                        report.Design();
                        return;
                    }
                }

                XtraMessageBox.Show("فایل گزارش یافت نشد");
            }
        }

        private List<BarcodeList> GetFilteredData()
        {
            // Only rows that pass the grid's current filter are returned, in the grid's sort
            // order. The OfType call drops any row that is not a BarcodeList.
            return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<BarcodeList>().ToList();
        }

        /// <summary>
        /// Same format checks as the print button, with no Ctrl branch. PreviewUserReport is async
        /// void, so this handler does not wait for it.
        /// </summary>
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
        /// Raised when rows are loaded, filtered or deleted, so the count follows the auto-filter
        /// row.
        /// </summary>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // The label shows the filtered row count rather than the total loaded.
            lblCount.Text = $"تعداد : {GetFilteredData()?.Count}";
        }

        public void SetRepFormat(PrintFormat printFormat)
        {
            // Selects a format by Id, because Id is the lookup's ValueMember.
            cboPrintFormats.EditValue = printFormat.Id;
        }

        private void btnSearchFormat_Click(object sender, EventArgs e)
        {
            // Formats are reloaded before the search dialog opens, not after it closes.
            RefreshPrintFormats();
            // The dialog result is not read here, and the format list is not refreshed after it
            // closes.
            var f = new FrmSearchPrintFormats();
            f.ShowDialog();
        }

        private void FrmChapGarnobex_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter anywhere on the form moves focus to the next control like
            // Tab.
            if (e.KeyCode == Keys.Return)
            {
                // SendKeys delivers Tab to the focused control, so focus moves forward in tab
                // order.
                SendKeys.Send("{Tab}");
            }
        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            // Clicking the renewal alert opens the yearly activation dialog.
            new FrmYearActivation().ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns barManager1 and alertControl1, which were created with it, so both
            // are disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires every handler, so the handlers above run only through the
        /// += lines here. It also makes a splash screen manager for FrmSplashScreen with a 500 ms
        /// closing delay. The grid is read-only and multi-select with an auto-filter row: the
        /// selection feeds button1 and the filter feeds GetFilteredData. KeyPreview lets the form's
        /// KeyDown see Enter before child controls do.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var splashScreenManager = new SplashScreenManager(this, typeof(FrmSplashScreen), true, true);
            var resources = new ComponentResourceManager(typeof(FrmChapGarnobex));
            panel1 = new System.Windows.Forms.Panel();
            btnLoadData = new SimpleButton();
            lblCount = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            btnSearchFormat = new SimpleButton();
            label3 = new System.Windows.Forms.Label();
            btnPreview = new SimpleButton();
            btnPrintFormat = new SimpleButton();
            cboPrintFormats = new LookUpEdit();
            button1 = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            openFileDialog1 = new OpenFileDialog();
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            barSubItem1 = new BarSubItem();
            bsiCreateNewFormat = new BarSubItem();
            bsiKalaImages = new BarSubItem();
            skinBarSubItem1 = new SkinBarSubItem();
            bsiSetting = new BarSubItem();
            bsiAbout = new BarSubItem();
            bsiExit = new BarSubItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            alertControl1 = new AlertControl(components);
            openFileDialog2 = new OpenFileDialog();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)cboPrintFormats.Properties).BeginInit();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();

            splashScreenManager.ClosingDelay = 500;

            panel1.Controls.Add(btnLoadData);
            panel1.Controls.Add(lblCount);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 20);
            panel1.Name = "panel1";
            panel1.Size = new Size(849, 66);
            panel1.TabIndex = 10;

            btnLoadData.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnLoadData.ImageOptions.Image = (Image)resources.GetObject("btnLoadData.ImageOptions.Image");
            btnLoadData.ImageOptions.Location = ImageLocation.MiddleRight;
            btnLoadData.Location = new Point(713, 11);
            btnLoadData.Name = "btnLoadData";
            btnLoadData.Size = new Size(125, 40);
            btnLoadData.TabIndex = 23;
            btnLoadData.Text = "  فراخوانی";
            btnLoadData.Click += btnLoadData_Click;

            lblCount.Font = new Font("B Titr", 18F, FontStyle.Bold, GraphicsUnit.Point, 178);
            lblCount.ForeColor = Color.FromArgb(192, 0, 0);
            lblCount.Location = new Point(12, 10);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(206, 43);
            lblCount.TabIndex = 9;
            lblCount.Text = "تعداد : 0";
            lblCount.TextAlign = ContentAlignment.MiddleCenter;

            panel2.Controls.Add(btnSearchFormat);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(btnPreview);
            panel2.Controls.Add(btnPrintFormat);
            panel2.Controls.Add(cboPrintFormats);
            panel2.Controls.Add(button1);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 610);
            panel2.Name = "panel2";
            panel2.Size = new Size(849, 74);
            panel2.TabIndex = 11;

            btnSearchFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearchFormat.ImageOptions.Image = (Image)resources.GetObject("btnSearchFormat.ImageOptions.Image");
            btnSearchFormat.ImageOptions.Location = ImageLocation.MiddleRight;
            btnSearchFormat.Location = new Point(527, 28);
            btnSearchFormat.Name = "btnSearchFormat";
            btnSearchFormat.Size = new Size(24, 20);
            btnSearchFormat.TabIndex = 15;
            btnSearchFormat.Click += btnSearchFormat_Click;

            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(786, 31);
            label3.Name = "label3";
            label3.Size = new Size(38, 13);
            label3.TabIndex = 14;
            label3.Text = "قالب : ";

            btnPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPreview.ImageOptions.Image = (Image)resources.GetObject("btnPreview.ImageOptions.Image");
            btnPreview.ImageOptions.Location = ImageLocation.MiddleRight;
            btnPreview.Location = new Point(243, 15);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(131, 45);
            btnPreview.TabIndex = 13;
            btnPreview.Text = "پیش نمایش";
            btnPreview.Click += btnPreview_Click;

            btnPrintFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPrintFormat.ImageOptions.Image = (Image)resources.GetObject("btnPrintFormat.ImageOptions.Image");
            btnPrintFormat.ImageOptions.Location = ImageLocation.MiddleRight;
            btnPrintFormat.Location = new Point(380, 15);
            btnPrintFormat.Name = "btnPrintFormat";
            btnPrintFormat.Size = new Size(131, 45);
            btnPrintFormat.TabIndex = 13;
            btnPrintFormat.Text = "چاپ";
            btnPrintFormat.Click += btnPrintFormat_Click;

            cboPrintFormats.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboPrintFormats.Location = new Point(549, 28);
            cboPrintFormats.Name = "cboPrintFormats";
            cboPrintFormats.Properties.NullText = "[هیچ قالبی وجود ندارد!]";
            cboPrintFormats.Size = new Size(231, 20);
            cboPrintFormats.TabIndex = 12;

            button1.ImageOptions.Image = (Image)resources.GetObject("button1.ImageOptions.Image");
            button1.ImageOptions.Location = ImageLocation.MiddleRight;
            button1.Location = new Point(6, 3);
            button1.Name = "button1";
            button1.Size = new Size(94, 34);
            button1.TabIndex = 6;
            button1.Text = "فیلتر انتخابی";
            button1.Click += button1_Click;

            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new Point(0, 86);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(849, 524);
            gridControl1.TabIndex = 15;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowCountChanged += gridView1_RowCountChanged;

            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Filter = "Excel files|*.xls;*.xlsx";

            barManager1.Bars.AddRange(new Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barSubItem1, bsiSetting, bsiAbout, bsiExit, bsiCreateNewFormat, bsiKalaImages, skinBarSubItem1 });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 10;

            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(barSubItem1),
                new LinkPersistInfo(skinBarSubItem1),
                new LinkPersistInfo(bsiSetting),
                new LinkPersistInfo(bsiAbout),
                new LinkPersistInfo(bsiExit)
            });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";

            barSubItem1.Caption = "اطلاعات پایه";
            barSubItem1.Id = 2;
            barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, bsiCreateNewFormat, BarItemPaintStyle.Standard),
                new LinkPersistInfo(bsiKalaImages)
            });
            barSubItem1.Name = "barSubItem1";

            bsiCreateNewFormat.AllowDrawArrow = DefaultBoolean.False;
            bsiCreateNewFormat.Caption = "قالب های چاپ";
            bsiCreateNewFormat.Id = 7;
            bsiCreateNewFormat.ImageOptions.Image = (Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.Image");
            bsiCreateNewFormat.ImageOptions.LargeImage = (Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.LargeImage");
            bsiCreateNewFormat.Name = "bsiCreateNewFormat";
            bsiCreateNewFormat.ItemClick += bsiCreateNewFormat_ItemClick;

            bsiKalaImages.AllowDrawArrow = DefaultBoolean.False;
            bsiKalaImages.Caption = "تصویر محصولات";
            bsiKalaImages.Id = 8;
            bsiKalaImages.ImageOptions.Image = (Image)resources.GetObject("bsiKalaImages.ImageOptions.Image");
            bsiKalaImages.ImageOptions.LargeImage = (Image)resources.GetObject("bsiKalaImages.ImageOptions.LargeImage");
            bsiKalaImages.Name = "bsiKalaImages";
            bsiKalaImages.ItemClick += bsiKalaImages_ItemClick;

            skinBarSubItem1.Caption = "انتخاب تم";
            skinBarSubItem1.Id = 9;
            skinBarSubItem1.Name = "skinBarSubItem1";

            bsiSetting.Caption = "تنظیمات";
            bsiSetting.Id = 3;
            bsiSetting.Name = "bsiSetting";
            bsiSetting.ItemClick += bsiSetting_ItemClick;

            bsiAbout.Caption = "درباره";
            bsiAbout.Id = 4;
            bsiAbout.Name = "bsiAbout";
            bsiAbout.ItemClick += bsiAbout_ItemClick;

            bsiExit.Caption = "خروج";
            bsiExit.Id = 5;
            bsiExit.Name = "bsiExit";
            bsiExit.ItemClick += bsiExit_ItemClick;

            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(849, 20);

            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 684);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(849, 0);

            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 20);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 664);

            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(849, 20);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 664);

            alertControl1.AppearanceCaption.Options.UseTextOptions = true;
            alertControl1.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            alertControl1.AppearanceHotTrackedText.Options.UseTextOptions = true;
            alertControl1.AppearanceHotTrackedText.TextOptions.HAlignment = HorzAlignment.Far;
            alertControl1.AppearanceText.Options.UseTextOptions = true;
            alertControl1.AppearanceText.TextOptions.HAlignment = HorzAlignment.Far;
            alertControl1.FormLocation = AlertFormLocation.TopLeft;
            alertControl1.AlertClick += alertControl1_AlertClick;

            openFileDialog2.FileName = "openFileDialog1";
            openFileDialog2.Filter = "Barcode Text Files|*.txt";

            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(849, 684);
            Controls.Add(gridControl1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            KeyPreview = true;
            Name = "FrmChapGarnobex";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "چاپ بارکد";
            WindowState = FormWindowState.Maximized;
            KeyDown += FrmChapGarnobex_KeyDown;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)cboPrintFormats.Properties).EndInit();
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
