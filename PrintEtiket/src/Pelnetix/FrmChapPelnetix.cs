/*
 * Loads rows for one document and prints them as barcode labels. The user enters an operation
 * type, a receipt code and a fiscal period, and the form runs a stored procedure once per document
 * row. The procedure's name comes from Setting.ini, so GetConnectionString must fill
 * PelnetixUspName first. The combined rows go into _printBarcodesList, which is the grid's data
 * source; users can filter and sort the grid and edit the UserBarcode column. Print, preview and
 * design each fetch the chosen PrintFormat and feed GetFilteredData into a FastReport template, so
 * the output follows what the grid shows.
 */
using Dapper;
using DevExpress.XtraSplashScreen;
using PrintEtiket.Pelnetix;
using PrintEtiket.Model;
using PrintEtiket.Model.Pelnetix;
using PrintEtiket.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PrintEtiket.Pelnetix
{
    public partial class FrmChapPelnetix : DevExpress.XtraEditors.XtraForm
    {
        #region field & properties
        /// <summary>
        /// Static, so every instance of this form shares one connection object; each constructor
        /// replaces it with a new connection built from the current settings.
        /// </summary>
        static IDbConnection _db;
        private readonly bool _isTrial;
        /// <summary>
        /// Scratch folder for page images. CheckImageTempDirectory empties it at startup and before
        /// each image export, so it only ever holds the last export.
        /// </summary>
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        private readonly PersianCalendar _pc = new PersianCalendar();
        /// <summary>
        /// Grid data source, rebuilt on every load. It is cleared and refilled in place, and the
        /// same instance is bound again.
        /// </summary>
        private readonly List<PrintBarcodes> _printBarcodesList = new List<PrintBarcodes>();
        /// <summary>
        /// Bare stored procedure name under the Marketing schema, read as plain text from the
        /// PelnetixParams section. It stays empty until GetConnectionString runs.
        /// </summary>
        private string PelnetixUspName = "";
        
        #endregion
        public FrmChapPelnetix(bool isTrial, int diffOfDates)
        {

            InitializeComponent();
            // This call is made for its side effects. It fills txtSalmali and PelnetixUspName, so
            // it has to run after InitializeComponent and before any load. The returned string is
            // built again on the next line.
            GetConnectionString();
            _db = new System.Data.SqlClient.SqlConnection(GetConnectionString());
            RefreshPrintFormats();
            CheckImageTempDirectory();
            _isTrial = isTrial;
            // A warning shows for 7 or fewer remaining days on a non-trial licence. For example, 5
            // or 0 days shows the alert, while 8 days or any trial run shows nothing.
            if (diffOfDates <= 7 && !_isTrial)
            {
                alertControl1.Show(this, "بروزرسانی سالیانه",
                  $"نرم افزار تا {diffOfDates} روز دیگر غیر فعال خواهد شد لطفا با شماره {"02100000000"} تماس بگیرید");
            }

        }




        /// <summary>
        /// Binds the format lookup to Title for display and Id as the value. It hides every
        /// generated column except Title, so the dropdown lists only names. A current choice is
        /// kept across refreshes; the first format is picked only when nothing is selected and the
        /// list is not empty.
        /// </summary>
        private async void RefreshPrintFormats()
        {
            var MyDataRepository = await Repository.MyDataRepository.Instance;
            var printFormatBases = await MyDataRepository.GetPrintFormatBasesAsync();
            cboPrintFormats.Properties.DataSource = printFormatBases;
            cboPrintFormats.Properties.DisplayMember = "Title";
            cboPrintFormats.Properties.ValueMember = "Id";
            cboPrintFormats.Properties.ForceInitialize();
            cboPrintFormats.Properties.PopulateColumns();
            for (var i = 0; i < cboPrintFormats.Properties.Columns.Count; i++)
            {
                cboPrintFormats.Properties.Columns[i].Visible = false;
            }

            cboPrintFormats.Properties.Columns[cboPrintFormats.Properties.DisplayMember].Visible = true;
            cboPrintFormats.Properties.ShowHeader = false;
            if (cboPrintFormats.ItemIndex < 0 && printFormatBases.Count > 0)
            {
                cboPrintFormats.ItemIndex = 0;
            }
        }

        /// <summary>
        /// Both the operation type and the receipt code are required; the fiscal period is taken as
        /// it stands from txtSalmali.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            if (txtNoe.Text.Trim() == "" || txtResidCode.Text == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("نوع عملیات و کد رسید را وارد کنید");
                return;
            }
            // Finds the highest row number of the document so that each row 1..max can be fetched
            // on its own.
            string Query = "Select MAX(SanadRadifR) From Marketing.SanadSerial where  SanadNoeR = @SanadNoe and SanadCodeR = @SanadCode and SalMaliR = @SalMali ";
            var RemMax = _db.ExecuteScalar<int>(Query, new { SanadNoe = txtNoe.Text, SanadCode = txtResidCode.Text, SalMali = txtSalmali.Text });
            _printBarcodesList.Clear();
            // One procedure call per row number. For example, a maximum of 3 makes three EXEC
            // calls with SanadRadif 1, 2 and 3, and their results are appended in that order. A
            // maximum of 0 runs no calls and leaves the grid empty.
            for (int i = 1; i <= RemMax; i++)
            {


                // The name is placed inside square brackets with each ']' doubled, which keeps it
                // a single bracketed identifier. All the other values go in as parameters.
                var Query1 = "EXEC [Marketing].[" + PelnetixUspName?.Replace("]", "]]") + "] @FillMethod = 1,@SalMali = @SalMali,@SanadNoe = @SanadNoe,@SanadCode = @SanadCode,@SanadRadif = @SanadRadif,@SerialID = 1,@Serial = N'1'";
                var printBarcodes = _db.Query<PrintBarcodes>(Query1, new { SalMali = txtSalmali.Text, SanadNoe = txtNoe.Text, SanadCode = txtResidCode.Text, SanadRadif = i }).ToList();
                _printBarcodesList.AddRange(printBarcodes);
            }

            RefreshGrid(_printBarcodesList);


        }

        /// <summary>
        /// All columns become read-only, then UserBarcode alone is made editable, moved to visible
        /// index 2 and widened to 150. The bound type therefore needs a UserBarcode property.
        /// </summary>
        private void RefreshGrid(List<PrintBarcodes> spKalaList)
        {
            gridControl1.DataSource = spKalaList;
            gridView1.BestFitColumns(true);
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gridView1.Columns["UserBarcode"].VisibleIndex = 2;
            gridView1.Columns["UserBarcode"].Width = 150;
            gridView1.Columns["UserBarcode"].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Reads the server, database, user, password and default year from Setting.ini. Each value
        /// is decrypted only when it is not blank; a blank value becomes an empty string. It also
        /// writes the year into txtSalmali and sets PelnetixUspName, so every call resets the
        /// fiscal period box as well.
        /// </summary>
        private string GetConnectionString()
        {
            var encryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");

            var iniFile = new IniFile(Application.StartupPath + @"\Setting.ini");

            string serverName = iniFile.IniReadValue("Connection", "Server");
            string dbName = iniFile.IniReadValue("Connection", "DbName");
            string userName = iniFile.IniReadValue("Connection", "User");
            string pass = iniFile.IniReadValue("Connection", "Password");
            string YearId = iniFile.IniReadValue("Params", "DefYearId");
             PelnetixUspName = iniFile.IniReadValue("PelnetixParams", "PelnetixUspName");

            var serverD = string.IsNullOrEmpty(serverName.Trim()) ? "" : encryptor.Decrypt(serverName);
            var dbD = string.IsNullOrEmpty(dbName.Trim()) ? "" : encryptor.Decrypt(dbName);
            var userD = string.IsNullOrEmpty(userName.Trim()) ? "" : encryptor.Decrypt(userName);
            var passD = string.IsNullOrEmpty(pass.Trim()) ? "" : encryptor.Decrypt(pass);
            var yearIdD = string.IsNullOrEmpty(YearId.Trim()) ? "" : encryptor.Decrypt(YearId);
            // A blank or missing year falls back to "1".
            txtSalmali.Text = string.IsNullOrEmpty(yearIdD.Trim()) ? "1" : yearIdD;
            // IntegratedSecurity is off, so the connection always logs in with the decrypted SQL
            // user and password.
            var csb = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = serverD, InitialCatalog = dbD, UserID = userD, Password = passD, IntegratedSecurity = false };
            return csb.ConnectionString;


        }

        private void bsiCreateNewFormat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the open menu before the modal dialog so it does not stay drawn behind it.
            barManager1.CloseMenus();
            var frmPrintFormats = new FrmPrintFormats();
            frmPrintFormats.ShowDialog();
            // Reloads the list after the dialog closes so formats added or changed there show up
            // in the lookup.
            RefreshPrintFormats();
        }

        private void bsiKalaImages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            var FrmKalaImages = new FrmKalaImagePelnetix();
            FrmKalaImages.ShowDialog();
        }

        private void bsiSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmPassword = new FrmPassword();
            frmPassword.ShowDialog();
            // Rebuilds the connection string once the password and settings dialog closes, so
            // edited Setting.ini values apply without a restart. _db is never opened explicitly
            // here; Dapper opens and closes it around each call, so it is closed when the string
            // is replaced. This call also resets txtSalmali from the ini file.
            _db.ConnectionString = GetConnectionString();
        }

        private void bsiAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var aboutBox = new FrmAboutBox();
            aboutBox.ShowDialog();
        }

        private void bsiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Handles key presses for txtResidCode. For example, typing "12.5" is accepted, but a
        /// second '.' after that is dropped. Backspace and other control keys always pass.
        /// </summary>
        private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only control characters, digits and a decimal point are allowed
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only one decimal point is allowed
            if (e.KeyChar == '.' && ((Control)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Awaits the shared repository instance and returns the product image rows. These are
        /// registered into every report as a second data source.
        /// </summary>
        private async System.Threading.Tasks.Task<List<KalaImagePelnetix>> GetKalaImageFasihs()
        {
            var MyDataRepository = await Repository.MyDataRepository.Instance;
            return await MyDataRepository.GetKalaImageFasihsAsync();
        }

        /// <summary>
        /// Inverts the selection on every visible row, then deletes what is selected, so only the
        /// rows the user had selected remain. For example, with rows 0, 1 and 2 and only row 1
        /// selected, rows 0 and 2 are removed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int rowHandle = 0; rowHandle < gridView1.RowCount; rowHandle++)
            {
                gridView1.InvertRowSelection(rowHandle);

            }
            gridView1.DeleteSelectedRows();
        }

        private async Task<PrintFormat> GetPrintFormatFromBase(PrintFormatBase printFormatBase)
        {
            var MyDataRepository = await Repository.MyDataRepository.Instance;
            return await MyDataRepository.GetPrintFormatAsync(printFormatBase.Id);
        }

        public void SetRepFormat(PrintFormat printFormat)
        {
            // Selects a format by its Id through EditValue. The Id has to exist in the data source
            // bound by RefreshPrintFormats.
            cboPrintFormats.EditValue = printFormat.Id;
        }

        /// <summary>
        /// نمایش گزارش
        /// </summary>
        private async void btnPrintFormat_Click(object sender, EventArgs e)
        {

            if (cboPrintFormats.ItemIndex >= 0)
            {
                var printFormatBase = cboPrintFormats.GetSelectedDataRow() as PrintFormatBase;
                if (printFormatBase == null)
                    return;
                var printFormat = await GetPrintFormatFromBase(printFormatBase);
                // Only Ctrl alone opens the designer. Ctrl+Shift does not match the exact
                // comparison, so it prints instead.
                if (ModifierKeys == Keys.Control)
                {
                    DesignUserReport(printFormat);

                }
                else
                {

                    LoadUserReport(printFormat);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        /// <summary>
        /// بارگذاری گزارش
        /// </summary>
        private async void LoadUserReport(PrintFormat printFormat)
        {
            // Templates are resolved as Reports\<ReportFileName>.frx under the startup folder.
            var reportFileName = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";

            var printableData = GetFilteredData();
            // اگر دیتایی برای نمایش وجود نداشت، بیخیال
            if (printableData.Count < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("بارکدی برای چاپ وجود ندارد");
                return;
            }


            var report = new FastReport.Report();
            try
            {
                var db = report.FindObject("Data1") as FastReport.DataBand;


                if (!File.Exists(reportFileName))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فایل گزارش یافت نشد");
                    return;
                }
                report.Load(reportFileName);
                // Templates have to refer to these exact data source names and to the parameters
                // set below.
                report.RegisterData(printableData, "جدول بارکد");
                report.RegisterData(await GetKalaImageFasihs(), "جدول عکس محصولات");
                report.GetDataSource("جدول بارکد").Enabled = true;
                // The date parameters come from the Persian calendar for the current local time.
                // The last three parameters pass the form's text boxes as they are.
                report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                report.SetParameterValue("ResidCode", this.txtResidCode.Text);
                report.SetParameterValue("SalMali", this.txtSalmali.Text);
                report.SetParameterValue("SanadNoe", this.txtNoe.Text);
                using (var picObject = report.FindObject("Picture1") as FastReport.PictureObject)
                {
                    // A template without Picture1 gets no background image, and processing goes
                    // on.
                    picObject?.SetImageData(printFormat.BgImageByte);

                    if (db != null)
                    {
                        db.DataSource = report.GetDataSource("جدول بارکد");
                    }
                    if (printFormat.PrintType == PrintType.FastReport)
                    {
                        // This preview setting is global to FastReport and lasts after this call,
                        // so each path sets the buttons it needs just before showing a report.
                        FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Close;
                        report.Show();
                    }



                    if (printFormat.PrintType == PrintType.WindowsImageView)
                    {
                        report.Prepare();
                        CheckImageTempDirectory();
                        for (var i = 0; i < report.PreparedPages.Count; i++)
                        {
                            // File names use the zero-based page index, while CurPage is
                            // one-based. A three-page report gives 0.jpg, 1.jpg and 2.jpg for
                            // pages 1 to 3, each at 200 dpi and full JPEG quality.
                            var file = string.Format(_imageStorePath + @"\{0}.jpg", i);
                            report.Export(new FastReport.Export.Image.ImageExport()
                            {
                                ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg,
                                PageRange = FastReport.PageRange.Current,
                                CurPage = i + 1,
                                Resolution = 200,
                                JpegQuality = 100
                            }, file);
                        }
                        Thread.Sleep(1000);
                        var frm = new FrmPrintImage();
                        try
                        {
                            // Modal, so the report stays alive until the image window closes and
                            // is disposed in the outer finally.
                            frm.ShowDialog();
                        }
                        finally
                        {
                            frm?.Dispose();
                        }
                    }
                }
            }
            finally
            {
                report?.Dispose();
            }
        }

        /// <summary>
        /// نمایش گزارش قبل از چاپ
        /// </summary>
        private async void PreviewUserReport(PrintFormat printFormat)
        {
            // Prepares the same data and parameters as LoadUserReport, but always shows a prepared
            // preview with only a Close button, whatever the format's PrintType.
            var reportFileName = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";

            var printableData = GetFilteredData();
            // اگر دیتایی برای نمایش وجود نداشت، بیخیال
            if (printableData.Count < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("بارکدی برای نمایش وجود ندارد");
                return;
            }
            var report = new FastReport.Report();
            try
            {

                var db = report.FindObject("Data1") as FastReport.DataBand;


                if (!File.Exists(reportFileName))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فایل گزارش یافت نشد");
                    return;
                }
                report.Load(reportFileName);
                report.RegisterData(printableData, "جدول بارکد");
                report.RegisterData(await GetKalaImageFasihs(), "جدول عکس محصولات");
                report.GetDataSource("جدول بارکد").Enabled = true;
                report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                report.SetParameterValue("ResidCode", this.txtResidCode.Text);
                report.SetParameterValue("SalMali", this.txtSalmali.Text);
                report.SetParameterValue("SanadNoe", this.txtNoe.Text);
                using (var picObject = report.FindObject("Picture1") as FastReport.PictureObject)
                {
                    picObject?.SetImageData(printFormat.BgImageByte);

                    if (db != null)
                    {
                        db.DataSource = report.GetDataSource("جدول بارکد");
                    }

                    try
                    {
                        report.Prepare();
                    }
                    catch (Exception ex)
                    {
                        // A failure while preparing is reported here, and execution still goes on
                        // to ShowPrepared.
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    }

                    FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Close;

                    report.ShowPrepared();
                }
            }
            finally
            {
                report?.Dispose();
            }
        }

        private void CheckImageTempDirectory()
        {
            // Deletes the folder with all its contents and creates it again. It pauses 300 ms
            // after a delete and 100 ms after the create.
            if (Directory.Exists(_imageStorePath))
            {
                Directory.Delete(_imageStorePath, true);
                Thread.Sleep(300);
            }
            Directory.CreateDirectory(_imageStorePath);
            Thread.Sleep(100);
        }

        /// <summary>
        /// طراحی گزارش
        /// </summary>
        private async void DesignUserReport(PrintFormat printFormat)
        {
            // Unlike print and preview, there is no check for empty data, so a template can be
            // opened for design while the grid is empty.
            var reportFileName = Application.StartupPath + @"\Reports\" + printFormat.ReportFileName + ".frx";

            var report = new FastReport.Report();
            try
            {

                var db = report.FindObject("Data1") as FastReport.DataBand;

                if (!File.Exists(reportFileName))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فایل گزارش یافت نشد");
                    return;
                }
                report.Load(reportFileName);
                report.RegisterData(GetFilteredData(), "جدول بارکد");
                report.RegisterData(await GetKalaImageFasihs(), "جدول عکس محصولات");
                report.GetDataSource("جدول بارکد").Enabled = true;
                report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                report.SetParameterValue("ResidCode", this.txtResidCode.Text);
                report.SetParameterValue("SalMali", this.txtSalmali.Text);
                report.SetParameterValue("SanadNoe", this.txtNoe.Text);
                using (var picObject = report.FindObject("Picture1") as FastReport.PictureObject)
                {
                    picObject?.SetImageData(printFormat.BgImageByte);

                    if (db != null)
                    {
                        db.DataSource = report.GetDataSource("جدول بارکد");
                    }

                    // Opens the FastReport designer modally with the grid data and parameters
                    // already bound.
                    report.Design();
                }
            }
            finally
            {
                report?.Dispose();
            }
        }

        /// <summary>
        /// دریافت پرینت بارکدهای فیلتر شده
        /// </summary>
        private List<PrintBarcodes> GetFilteredData()
        {
            // Takes rows after the grid's auto-filter row and sorting are applied, in the order
            // shown, and keeps only PrintBarcodes items.
            var printableData = gridView1.DataController.GetAllFilteredAndSortedRows().OfType<PrintBarcodes>().ToList();
            return printableData;
        }

        /// <summary>
        /// نمایش گزارش قبل از چاپ
        /// </summary>
        private async void btnPreview_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.ItemIndex >= 0)
            {
                var printFormatBase = cboPrintFormats.GetSelectedDataRow() as PrintFormatBase;
                if (printFormatBase == null)
                    return;
                var printFormat = await GetPrintFormatFromBase(printFormatBase);

                PreviewUserReport(printFormat);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // Shows the filtered count, not the full list size, so it matches what a print would
            // include.
            lblCount.Text = $"تعداد : {GetFilteredData()?.Count}";
        }

        private void btnSearchFormat_Click(object sender, EventArgs e)
        {
            // Refreshes the lookup before opening the search form so it starts from the current
            // list.
            RefreshPrintFormats();
            var frmSearchPrintFormats = new FrmSearchPrintFormats();
            frmSearchPrintFormats.ShowDialog();
        }

        private void txtResidCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtNoe_TextChanged(object sender, EventArgs e)
        {
            // Clears the shown name whenever the code changes, so a typed code never keeps the
            // name of an earlier lookup.
            lblNoeName.Text = "";
        }

        private void txtNoe_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 opens the operation-type search; other keys pass through.
            if (e.KeyCode != Keys.F1) return;
            var frmSearch = new FrmSearchPelnetix(PelnetixEnums.SearchType.Noe, null, null);

            frmSearch.SearchCompleted += delegate (object _, object o1)
            {
                var temp = o1 as SanadNoe;
                if (temp == null) return;
                // Text has to be set before the label because setting it fires txtNoe_TextChanged,
                // which clears lblNoeName. Reversing the two lines would leave the name blank.
                txtNoe.Text = temp.Code.ToString();
                lblNoeName.Text = temp.Sharh;
            };
            frmSearch.ShowDialog();
        }
    }
}
