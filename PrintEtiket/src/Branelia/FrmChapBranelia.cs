/*
 * Loads label data from SQL Server into a grid and prints it through FastReport print formats. A
 * radio group picks one of two modes: pack rows found by reference number and optional pack date,
 * or set rows found by issuing department and a date range. Each report path takes the grid's
 * filtered and sorted rows of the current mode's type and registers them under one fixed data
 * source name, along with product images and Persian-calendar date parameters. The chosen print
 * format supplies the .frx file name and a background image. It also decides whether output goes
 * to the FastReport viewer or to JPEG pages in the Temp folder, which are then shown by a separate
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using FastReport;
using FastReport.Data;
using FastReport.Export;
using FastReport.Export.Image;
using FastReport.Utils;
using Atf.UI;
using Dapper;
using PrintEtiket.Bravirio;
using PrintEtiket.Model;
using PrintEtiket.Model.Branelia;
using PrintEtiket.Repository;

namespace PrintEtiket.Branelia
{
    public class FrmChapBranelia : XtraForm
    {
        /// <summary>
        /// Page images are exported here. CheckImageTempDirectory deletes and recreates this folder
        /// at construction and before each image export, so it only ever holds the latest export.
        /// </summary>
        private readonly string _imageStorePath =
            Application.StartupPath + "\\Temp";

        /// <summary>
        /// Supplies the PersianYear, PersianMonth, PersianDayOfMonth and PersianDayOfYear report
        /// parameters from the current local time.
        /// </summary>
        private readonly PersianCalendar _pc = new PersianCalendar();
        /// <summary>
        /// Static, so it is shared by every instance. Each constructor replaces it, and all open
        /// forms then query through the connection built last. Dapper opens a closed connection for
        /// each query and closes it again afterwards.
        /// </summary>
        private static IDbConnection _db;
        private IContainer components;
        private Panel panel2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem tsmKalaImage;
        private ToolStripMenuItem tsmCreateNewFormat;
        private ToolStripMenuItem tsmSetting;
        private ToolStripMenuItem tsmAbout;
        private ToolStripMenuItem tsmExit;
        private SimpleButton button1;
        private ToolStripMenuItem tsmSerial;
        private ToolStripMenuItem tsmSerialNormal;
        private ToolStripMenuItem tsmSerialSystem;
        private Label label3;
        private SimpleButton btnPrintFormat;
        private ComboBox cboPrintFormats;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton btnPreview;
        private PanelControl panelAhar;
        private Label lblPartName;
        private SimpleButton btnLoadAhar;
        private TextBox txtIssuDep;
        private Label label4;
        private Label label5;
        private PanelControl panelEtiket;
        private SimpleButton btnLoadData;
        private TextBox txtRefrenceNo;
        private Label label1;
        private Label label2;
        private PanelControl panelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private Label lblCount;
        private DateTimeSelector txtPackDate;
        private DateTimeSelector txtAharSetAsDate;
        private Label label6;
        private DateTimeSelector txtAharSetTaDate;

        /// <summary>
        /// Builds the connection before anything can query. Then it starts the format load, which
        /// is async void and not awaited, so the combo box fills after the constructor returns.
        /// Finally it resets the image folder.
        /// </summary>
        public FrmChapBranelia(bool isTrial, int diffOfDates)
        {
            InitializeComponent();
            var connectionString = GetConnectionString();

            _db = new SqlConnection(connectionString);

            RefreshPrintFormats();

            CheckImageTempDirectory();
        }

        /// <summary>
        /// Bind order matters here. DataSource is set first, and DisplayMember/ValueMember then
        /// pick the shown text (Title) and value (Id) from each PrintFormat. This runs at
        /// construction and again on every drop-down.
        /// </summary>
        private async void RefreshPrintFormats()
        {
            var myRep = await MyDataRepository.Instance;
            var printFormats = await myRep.GetPrintFormatsAsync();

            cboPrintFormats.DataSource = printFormats;
            cboPrintFormats.DisplayMember = "Title";
            cboPrintFormats.ValueMember = "Id";
        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty, so no query runs without a reference
            // number.
            if (txtRefrenceNo.Text.Trim() == "")
            {
                MessageBox.Show("شماره ارجاع را وارد کنید");
                return;
            }

            // The date clause is added only when the date text still has content after slashes are
            // removed. For example, 1402/05/10 becomes 14020510 and filters on PackDate, while an
            // empty selector or one holding only slashes leaves packs of every date.
            var truncatedPackDate = string.IsNullOrWhiteSpace(txtPackDate.Text.Replace("/", "").Trim()) ? "" : " AND InvPackInfor.PackDate = @PackDate ";

            // Only the fixed date fragment is interpolated; all user input travels as parameters.
            // The left join keeps packs with no image row, leaving Picture null. It matches on the
            // trimmed ItemCode.
            var query = $@"Select 
                             InvPackInfor.ItemCode
                            ,InvPackInfor.PackNo
                            ,InvPackInfor.PackBarCode
                            ,InvPackInfor.PackRefrenceNo
                            ,InvPackInfor.PackDate
                            , InvGood.FarsiDesc
                            , InvGood.LatinDesc
                            , InvGood.TechnicalSpec
                            ,PubImages.Picture 
                            From InvPackInfor
                            inner join InvGood on InvGood.ItemCode = InvPackInfor.ItemCode
                            left join PubImages on PubImages.Code = LTrim(RTrim(InvPackInfor.ItemCode))
                            where InvPackInfor.PackRefrenceNo = @RefrenceNo {truncatedPackDate} ";

            // The anonymous object always carries PackDate. That value only matters when the date
            // clause is present in the query text.
            var resultList = _db.Query<BraneliaFullJoin>(query, new
            {
                RefrenceNo = txtRefrenceNo.Text.Trim(),
                PackDate = txtPackDate.Text.Replace("/", "").Trim()
            }).AsList();
            // This resolves to the BraneliaFullJoin overload, which also hides the Picture column.
            RefreshGrid(resultList);
        }

        /// <summary>
        /// All three inputs are required, so the set query always has both ends of its date range.
        /// </summary>
        private void btnLoadAhar_Click(object sender, EventArgs e)
        {
            if (txtIssuDep.Text.Trim() == "")
            {
                MessageBox.Show("شماره قسمت را وارد کنید");
                return;
            }

            if (txtAharSetAsDate.Text.Replace("/", "").Trim() == "")
            {
                MessageBox.Show("تاریخ شروع را وارد کنید");
                return;
            }

            if (txtAharSetTaDate.Text.Replace("/", "").Trim() == "")
            {
                MessageBox.Show("تاریخ پایان را وارد کنید");
                return;
            }

            // The inner joins drop set lines whose item has no InvGoodBarCode row. An item with
            // several barcodes yields one row per barcode. The date range is inclusive on
            // slash-stripped strings: 14020101 to 14020131 includes both end days.
            var query = @"Select
[InvSetHeader].SetIssueDpt
,[InvSetHeader].SetNo
,[InvSetDetail].SetCurQty
,[InvSetDetail].SetScnQty
,[InvSetHeader].SetStatus
,[InvSetHeader].SetStatusDesc 
,[InvSetHeader].SetDate

,InvGood.ItemCode
,InvGood.ItemDesc
,InvGood.FarsiDesc
,InvGood.LatinDesc 
,LTRIM(RTRIM(InvGoodBarCode.BarCode)) as BarCode 
From InvSetDetail
Inner join [InvSetHeader] on  InvSetDetail.SetNo = [InvSetHeader].SetNo 
Inner join InvGood on  InvGood.ItemCode = InvSetDetail.SetItemCode 
Inner join InvGoodBarCode on  InvGoodBarCode.ItemCode = InvSetDetail.SetItemCode
where [InvSetHeader].SetIssueDpt = @IssueDpt
AND [InvSetHeader].SetDate >= @AsDate 
AND [InvSetHeader].SetDate <= @TaDate ";

            var resultList = _db.Query<InvSetList>(query, new
            {
                IssueDpt = txtIssuDep.Text.Trim(),
                AsDate = txtAharSetAsDate.Text.Replace("/", "").Trim(),
                TaDate = txtAharSetTaDate.Text.Replace("/", "").Trim()
            }).AsList();
            // This resolves to the InvSetList overload, which hides no column.
            RefreshGrid(resultList);
        }

        /// <summary>
        /// Clearing both the data source and the columns lets the next bind generate columns for
        /// the other row type. Four input boxes are emptied here; the end-date selector keeps its
        /// text.
        /// </summary>
        private void ClearAll()
        {
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            txtPackDate.Text = txtRefrenceNo.Text = txtIssuDep.Text = txtAharSetAsDate.Text = string.Empty;
        }

        /// <summary>
        /// Overload for pack rows. Binding regenerates the columns, then they are best-fitted.
        /// </summary>
        private void RefreshGrid(List<BraneliaFullJoin> kalaNamads)
        {
            gridControl1.DataSource = kalaNamads;

            // Hides the image column that the pack query returns. This depends on a property named
            // Picture existing on BraneliaFullJoin.
            gridView1.Columns["Picture"].Visible = false;
            gridView1.BestFitColumns(true);

        }

        /// <summary>
        /// Overload for set rows. The set query returns no Picture column, so nothing is hidden.
        /// </summary>
        private void RefreshGrid(List<InvSetList> invSetLists)
        {
            gridControl1.DataSource = invSetLists;

            gridView1.BestFitColumns(true);
        }

        /// <summary>
        /// Reads four values from the Connection section of Setting.ini. A value that is empty or
        /// whitespace becomes an empty string without being decrypted; every other value goes
        /// through MyEncryptor.Decrypt. The result always uses SQL Server authentication with the
        /// user and password.
        /// </summary>
        private string GetConnectionString()
        {
            var myEncryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");

            var file = new IniFile(Application.StartupPath + "\\Setting.ini");

            var serverNameBase64 = file.IniReadValue("Connection", "Server");
            var dbNameBase64 = file.IniReadValue("Connection", "DbName");
            var userNameBase64 = file.IniReadValue("Connection", "User");
            var passwordBase64 = file.IniReadValue("Connection", "Password");


            var serverName = string.IsNullOrEmpty(serverNameBase64.Trim()) ? "" : myEncryptor.Decrypt(serverNameBase64);
            var dbName = string.IsNullOrEmpty(dbNameBase64.Trim()) ? "" : myEncryptor.Decrypt(dbNameBase64);
            var userName = string.IsNullOrEmpty(userNameBase64.Trim()) ? "" : myEncryptor.Decrypt(userNameBase64);
            var password = string.IsNullOrEmpty(passwordBase64.Trim()) ? "" : myEncryptor.Decrypt(passwordBase64);


            var sqlConnectionBuilder = new SqlConnectionStringBuilder
            {
                DataSource = serverName,
                InitialCatalog = dbName,
                UserID = userName,
                Password = password,
                IntegratedSecurity = false
            };
            return sqlConnectionBuilder.ConnectionString;
        }

        /// <summary>
        /// Only digits and control characters such as Backspace get through. Marking any other key
        /// as handled stops it from reaching the text box.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// Gets the product image list from the repository singleton. Each report path registers it
        /// under a second data source name.
        /// </summary>
        private async Task<List<KalaImage>> GetKalaImages()
        {
            var myRep = await MyDataRepository.Instance;
            return await myRep.GetKalaImagesAsync();
        }

        private void tsmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void tsmAbout_Click(object sender, EventArgs e)
        {
            var frm = new FrmAboutBox();
            frm.ShowDialog();
        }

        private void tsmSetting_Click(object sender, EventArgs e)
        {
            var frmPass = new FrmPassword();
            frmPass.ShowDialog();
        }

        private void tsmKalaImage_Click(object sender, EventArgs e)
        {
            var frmKalaImage = new FrmKalaImage();
            frmKalaImage.ShowDialog();
        }

        /// <summary>
        /// Inverting the selection of every row index and then deleting the selected rows keeps
        /// exactly the rows the user had chosen. For example, with 10 rows and 3 selected, the 7
        /// unselected rows are removed and the 3 remain.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < gridView1.RowCount; i++) gridView1.InvertRowSelection(i);

            gridView1.DeleteSelectedRows();
        }

        private void tsmSerialNormal_Click(object sender, EventArgs e)
        {
            var frmSerial = new FrmSerial();
            frmSerial.ShowDialog();
        }

        private void tsmSerialSystem_Click(object sender, EventArgs e)
        {
            var frmSerial = new FrmSystemSerial();
            frmSerial.ShowDialog();
        }

        private void tsmCreateNewFormat_Click(object sender, EventArgs e)
        {
            var frmAddFormat = new FrmPrintFormats();
            frmAddFormat.ShowDialog();
        }

        /// <summary>
        /// Reloading on each drop-down lets formats added through FrmPrintFormats appear without
        /// reopening this form.
        /// </summary>
        private void cboPrintFormats_DropDown(object sender, EventArgs e)
        {
            RefreshPrintFormats();
        }

        /// <summary>
        /// With Ctrl alone held, the designer opens; with any other modifier state, the report
        /// prints. Ctrl+Shift therefore prints. If the selected item is not a PrintFormat, nothing
        /// happens.
        /// </summary>
        private void btnPrintFormat_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.SelectedIndex >= 0)
            {
                if (cboPrintFormats.SelectedItem is PrintFormat printFormat)
                {
                    if (ModifierKeys == Keys.Control)
                        DesignUserReport(printFormat);
                    else
                        LoadUserReport(printFormat);
                }
            }
            else
            {
                MessageBox.Show(@"هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        /// <summary>
        /// Checks that there are rows before anything else. The counted list comes from
        /// GetFilteredData for the mode's row type, so a grid holding the other type counts as 0,
        /// and the user gets the no-barcode message and nothing else happens.
        /// </summary>
        private async void LoadUserReport(PrintFormat printFormat)
        {
            var path = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            var res = radioGroup1.SelectedIndex == 0 ? GetFilteredData<BraneliaFullJoin>()?.Count : GetFilteredData<InvSetList>()?.Count;
            if (res < 1)
            {
                MessageBox.Show("بارکدی برای نمایش وجود ندارد");

                return;
            }
            // The report is disposed when the method ends, after the viewer or the image form
            // returns.
            using var report = new Report();

            var db = report.FindObject("Data1") as DataBand;

            if (!File.Exists(path))
            {
                MessageBox.Show(@"فایل گزارش یافت نشد");

                return;
            }

            report.Load(path);
            
            // Pack rows are registered as they are. Set rows are first expanded by GetWithCount,
            // so each line prints SetCurQty times. The .frx file must use this same data source
            // name.
            if (radioGroup1.SelectedIndex == 0)
                report.RegisterData(GetFilteredData<BraneliaFullJoin>(), "جدول بارکد");
            else
            {
                var tmp = GetWithCount(GetFilteredData<InvSetList>());
                report.RegisterData(tmp, "جدول بارکد");
            }

            // Awaiting here resumes on the UI thread, so the report setup that follows stays on
            // the form's thread.
            report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");

            // Enables the barcode data source so the report uses it when it runs.
            report.GetDataSource("جدول بارکد").Enabled = true;
            // Each parameter call reads DateTime.Now separately.
            report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
            report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
            // If the template has a Picture1 object, it gets the format's background image bytes;
            // if it has none, the null-conditional call skips this step.
            using var pic = report.FindObject("Picture1") as PictureObject;
            pic?.SetImageData(printFormat.BgImageByte);

            // When a Data1 band was found, it is bound to the registered barcode source, so it
            // gets one row per record.
            if (db != null)
                db.DataSource = report.GetDataSource("جدول بارکد");

            // The two PrintType checks are independent. A format with any other PrintType value
            // gets a prepared report but no output.
            if (printFormat.PrintType == PrintType.FastReportViewer)
            {
                // Config.PreviewSettings is global to FastReport. PreviewUserReport sets Close
                // only, so each path sets the buttons itself before showing.
                Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;

                report.Show();
            }

            if (printFormat.PrintType == PrintType.WindowsImageView)
            {
                // Each prepared page is exported as its own JPEG at 200 dpi and quality 100. The
                // file index is zero-based while CurPage is one-based: page 1 is written to 0.jpg
                // and page 3 to 2.jpg.
                report.Prepare();

                // Clearing the folder before the export keeps pages from an earlier, longer run
                // out of this one. For example, after a 5-page run, a 3-page run would otherwise
                // leave 3.jpg and 4.jpg behind.
                CheckImageTempDirectory();

                for (var i = 0; i < report.PreparedPages.Count; i++)
                {
                    var filename = string.Format(_imageStorePath + @"\{0}.jpg", i);

                    report.Export(new ImageExport
                    {
                        ImageFormat = ImageExportFormat.Jpeg,
                        PageRange = PageRange.Current,
                        CurPage = i + 1,
                        Resolution = 200,
                        JpegQuality = 100
                    }, filename);
                }//For
                Thread.Sleep(1000);

                // Opened modally and disposed once it closes.
                using var frm = new FrmPrintImage();
                frm.ShowDialog();
            }//PrintType
        }

        /// <summary>
        /// Does the same data preparation as LoadUserReport. It always prepares the report and
        /// shows the prepared result in the FastReport viewer, whatever the format's PrintType.
        /// </summary>
        private async void PreviewUserReport(PrintFormat printFormat)
        {
            var path = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            var res = radioGroup1.SelectedIndex == 0 ? GetFilteredData<BraneliaFullJoin>()?.Count : GetFilteredData<InvSetList>()?.Count;
            if (res < 1)
            {
                MessageBox.Show("بارکدی برای نمایش وجود ندارد");

                return;
            }
            using var report = new Report();

            var db = report.FindObject("Data1") as DataBand;

            if (!File.Exists(path))
            {
                MessageBox.Show(@"فایل گزارش یافت نشد");
                return;                
            }

            report.Load(path);

            if (radioGroup1.SelectedIndex == 0)
                report.RegisterData(GetFilteredData<BraneliaFullJoin>(), "جدول بارکد");
            else
            {
                var tmp = GetWithCount(GetFilteredData<InvSetList>());
                report.RegisterData(tmp, "جدول بارکد");
            }

            report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");

            report.GetDataSource("جدول بارکد").Enabled = true;
            report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
            report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
            using var pic = report.FindObject("Picture1") as PictureObject;
            pic?.SetImageData(printFormat.BgImageByte);

            if (db != null)
                db.DataSource = report.GetDataSource("جدول بارکد");

                // Offers only Close, so printing is not available from this preview.
                Config.PreviewSettings.Buttons = PreviewButtons.Close;
                report.Prepare();
                report.ShowPrepared();
        }
        /// <summary>
        /// Does the same data preparation as LoadUserReport, then opens the FastReport designer.
        /// The registered sources and parameters are therefore available while editing the .frx
        /// layout.
        /// </summary>
        private async void DesignUserReport(PrintFormat printFormat)
        {
            var path = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            var res = radioGroup1.SelectedIndex == 0 ? GetFilteredData<BraneliaFullJoin>()?.Count : GetFilteredData<InvSetList>()?.Count;
            if (res < 1)
            {
                MessageBox.Show("بارکدی برای نمایش وجود ندارد");

                return;
            }
            using var report = new Report();

            var db = report.FindObject("Data1") as DataBand;

            if (!File.Exists(path))
            {
                MessageBox.Show(@"فایل گزارش یافت نشد");

                return;
            }

            report.Load(path);

            if (radioGroup1.SelectedIndex == 0)
                report.RegisterData(GetFilteredData<BraneliaFullJoin>(), "جدول بارکد");
            else
            {
                var tmp = GetWithCount(GetFilteredData<InvSetList>());
                report.RegisterData(tmp, "جدول بارکد");
            }

            report.RegisterData(await GetKalaImages(), "جدول عکس محصولات");

            report.GetDataSource("جدول بارکد").Enabled = true;
            report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
            report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
            report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
            using var pic = report.FindObject("Picture1") as PictureObject;
            pic?.SetImageData(printFormat.BgImageByte);

            if (db != null)
                db.DataSource = report.GetDataSource("جدول بارکد");

            report.Design();
        }

        /// <summary>
        /// Builds the print list by repeating each set line SetCurQty times, adding the same object
        /// each time. For example, lines with quantities 3 and 0 give a list of three entries for
        /// the first line only. A zero or negative quantity adds nothing.
        /// </summary>
        private List<InvSetList> GetWithCount(List<InvSetList> getFilteredData)
        {
            var ret = new List<InvSetList>();
            foreach (var invSetList in getFilteredData)
            {
                for (int i = 0; i < invSetList.SetCurQty; i++)
                {
                    ret.Add(invSetList);//The item is added up to the number of requests to be printed
                }
            }

            return ret;
        }

        /// <summary>
        /// Deletes the folder recursively if it exists, then creates it again. The method pauses
        /// 300 ms after the delete and 100 ms after the create.
        /// </summary>
        private void CheckImageTempDirectory()
        {
            if (Directory.Exists(_imageStorePath))
            {
                Directory.Delete(_imageStorePath, true);

                Thread.Sleep(300);
            }

            Directory.CreateDirectory(_imageStorePath);

            Thread.Sleep(100);
        }

        /// <summary>
        /// Returns the rows that survive the auto-filter row, in the grid's current sort order.
        /// OfType&lt;T&gt; skips rows of another type, so asking for the wrong mode's type gives an
        /// empty list rather than an error.
        /// </summary>
        private List<T> GetFilteredData<T>()
        {
            return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<T>().ToList();
        }

        /// <summary>
        /// Preview uses the same format check as printing, with no Ctrl shortcut.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.SelectedIndex >= 0)
            {
                if (cboPrintFormats.SelectedItem is PrintFormat printFormat)
                {

                    PreviewUserReport(printFormat);
                }
            }
            else
            {
                MessageBox.Show(@"هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        /// <summary>
        /// Counts only the rows that match the current mode's type after filtering. For example, if
        /// the filter row leaves 4 of 20 rows, the label shows 4.
        /// </summary>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            this.lblCount.Text = radioGroup1.SelectedIndex == 0
                    ? $"تعداد : {GetFilteredData<BraneliaFullJoin>()?.Count}"
                    : $"تعداد : {GetFilteredData<InvSetList>()?.Count}";
        }

        /// <summary>
        /// Switching modes clears the grid first, so GetFilteredData and the report paths never see
        /// rows of the other type. It then shows the matching input panel and focuses that panel's
        /// first field.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearAll();

            if (radioGroup1.SelectedIndex == 0)
            {
                panelEtiket.Visible = true;
                panelAhar.Visible = false;

                txtRefrenceNo.Focus();
            }
            else
            {
                panelEtiket.Visible = false;
                panelAhar.Visible = true;

                txtIssuDep.Focus();
            }
        }

        /// <summary>
        /// Only F1 opens the search; every other key returns at once. Each press creates a new
        /// search form with its own handler.
        /// </summary>
        private void txtIssuDep_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F1)
                return;

            var frm = new FrmSearchBranelia(BraneliaEnums.SearchType.CmsItems, null, null);
            frm.SearchCompleted += (_, o1) =>
            {
                // Only a CmsItems result fills the department code and the name label; any other
                // result is ignored.
                if (o1 is CmsItems model1)
                {
                    txtIssuDep.Text = model1.ItemCode.ToString();
                    lblPartName.Text = model1.ItemName;
                }
            };
            frm.ShowDialog();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChapBranelia));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintFormat = new DevExpress.XtraEditors.SimpleButton();
            this.cboPrintFormats = new System.Windows.Forms.ComboBox();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKalaImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreateNewFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSerialNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSerialSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelAhar = new DevExpress.XtraEditors.PanelControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAharSetTaDate = new DateTimeSelector();
            this.lblPartName = new System.Windows.Forms.Label();
            this.btnLoadAhar = new DevExpress.XtraEditors.SimpleButton();
            this.txtIssuDep = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAharSetAsDate = new DateTimeSelector();
            this.panelEtiket = new DevExpress.XtraEditors.PanelControl();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.txtRefrenceNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPackDate = new DateTimeSelector();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.lblCount = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAhar)).BeginInit();
            this.panelAhar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelEtiket)).BeginInit();
            this.panelEtiket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnPreview);
            this.panel2.Controls.Add(this.btnPrintFormat);
            this.panel2.Controls.Add(this.cboPrintFormats);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 610);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 74);
            this.panel2.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(786, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 27);
            this.label3.TabIndex = 14;
            this.label3.Text = "قالب : ";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.ImageOptions.Image")));
            this.btnPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPreview.Location = new System.Drawing.Point(275, 15);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(131, 45);
            this.btnPreview.TabIndex = 13;
            this.btnPreview.Text = "پیش نمایش";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrintFormat
            // 
            this.btnPrintFormat.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPrintFormat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintFormat.ImageOptions.Image")));
            this.btnPrintFormat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPrintFormat.Location = new System.Drawing.Point(412, 15);
            this.btnPrintFormat.Name = "btnPrintFormat";
            this.btnPrintFormat.Size = new System.Drawing.Size(131, 45);
            this.btnPrintFormat.TabIndex = 13;
            this.btnPrintFormat.Text = "چاپ";
            this.btnPrintFormat.Click += new System.EventHandler(this.btnPrintFormat_Click);
            // 
            // cboPrintFormats
            // 
            this.cboPrintFormats.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cboPrintFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintFormats.FormattingEnabled = true;
            this.cboPrintFormats.Location = new System.Drawing.Point(558, 28);
            this.cboPrintFormats.Name = "cboPrintFormats";
            this.cboPrintFormats.Size = new System.Drawing.Size(222, 35);
            this.cboPrintFormats.TabIndex = 12;
            this.cboPrintFormats.DropDown += new System.EventHandler(this.cboPrintFormats_DropDown);
            // 
            // button1
            // 
            this.button1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("button1.ImageOptions.Image")));
            this.button1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.button1.Location = new System.Drawing.Point(6, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 34);
            this.button1.TabIndex = 6;
            this.button1.Text = "فیلتر انتخابی";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.tsmSerial,
            this.tsmSetting,
            this.tsmAbout,
            this.tsmExit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(849, 48);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmKalaImage,
            this.tsmCreateNewFormat});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 44);
            this.toolStripMenuItem1.Text = "اطلاعات پایه";
            // 
            // tsmKalaImage
            // 
            this.tsmKalaImage.Name = "tsmKalaImage";
            this.tsmKalaImage.Size = new System.Drawing.Size(372, 44);
            this.tsmKalaImage.Text = "تصویر محصولات";
            this.tsmKalaImage.Click += new System.EventHandler(this.tsmKalaImage_Click);
            // 
            // tsmCreateNewFormat
            // 
            this.tsmCreateNewFormat.Name = "tsmCreateNewFormat";
            this.tsmCreateNewFormat.Size = new System.Drawing.Size(372, 44);
            this.tsmCreateNewFormat.Text = "ساخت قالب چاپی جدید";
            this.tsmCreateNewFormat.Click += new System.EventHandler(this.tsmCreateNewFormat_Click);
            // 
            // tsmSerial
            // 
            this.tsmSerial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSerialNormal,
            this.tsmSerialSystem});
            this.tsmSerial.Name = "tsmSerial";
            this.tsmSerial.Size = new System.Drawing.Size(198, 44);
            this.tsmSerial.Text = "چاپ سریال تولید";
            // 
            // tsmSerialNormal
            // 
            this.tsmSerialNormal.Name = "tsmSerialNormal";
            this.tsmSerialNormal.Size = new System.Drawing.Size(237, 44);
            this.tsmSerialNormal.Text = "عادی";
            this.tsmSerialNormal.Click += new System.EventHandler(this.tsmSerialNormal_Click);
            // 
            // tsmSerialSystem
            // 
            this.tsmSerialSystem.Name = "tsmSerialSystem";
            this.tsmSerialSystem.Size = new System.Drawing.Size(237, 44);
            this.tsmSerialSystem.Text = "سیستمی";
            this.tsmSerialSystem.Click += new System.EventHandler(this.tsmSerialSystem_Click);
            // 
            // tsmSetting
            // 
            this.tsmSetting.Name = "tsmSetting";
            this.tsmSetting.Size = new System.Drawing.Size(120, 44);
            this.tsmSetting.Text = "تنظیمات";
            this.tsmSetting.Click += new System.EventHandler(this.tsmSetting_Click);
            // 
            // tsmAbout
            // 
            this.tsmAbout.Name = "tsmAbout";
            this.tsmAbout.Size = new System.Drawing.Size(90, 44);
            this.tsmAbout.Text = "درباره";
            this.tsmAbout.Click += new System.EventHandler(this.tsmAbout_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(84, 44);
            this.tsmExit.Text = "خروج";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(12);
            this.gridControl1.Location = new System.Drawing.Point(0, 214);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(849, 396);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // panelAhar
            // 
            this.panelAhar.Controls.Add(this.label6);
            this.panelAhar.Controls.Add(this.txtAharSetTaDate);
            this.panelAhar.Controls.Add(this.lblPartName);
            this.panelAhar.Controls.Add(this.btnLoadAhar);
            this.panelAhar.Controls.Add(this.txtIssuDep);
            this.panelAhar.Controls.Add(this.label4);
            this.panelAhar.Controls.Add(this.label5);
            this.panelAhar.Controls.Add(this.txtAharSetAsDate);
            this.panelAhar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAhar.Location = new System.Drawing.Point(0, 154);
            this.panelAhar.Name = "panelAhar";
            this.panelAhar.Size = new System.Drawing.Size(849, 60);
            this.panelAhar.TabIndex = 1;
            this.panelAhar.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(370, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 25);
            this.label6.TabIndex = 20;
            this.label6.Text = "تا تاریخ : ";
            // 
            // txtAharSetTaDate
            // 
            this.txtAharSetTaDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtAharSetTaDate.Location = new System.Drawing.Point(208, 11);
            this.txtAharSetTaDate.Name = "txtAharSetTaDate";
            this.txtAharSetTaDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAharSetTaDate.Size = new System.Drawing.Size(153, 34);
            this.txtAharSetTaDate.TabIndex = 21;
            // 
            // lblPartName
            // 
            this.lblPartName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblPartName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPartName.ForeColor = System.Drawing.Color.Green;
            this.lblPartName.Location = new System.Drawing.Point(430, 37);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(414, 18);
            this.lblPartName.TabIndex = 18;
            // 
            // btnLoadAhar
            // 
            this.btnLoadAhar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnLoadAhar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadAhar.ImageOptions.Image")));
            this.btnLoadAhar.Location = new System.Drawing.Point(88, 10);
            this.btnLoadAhar.Name = "btnLoadAhar";
            this.btnLoadAhar.Size = new System.Drawing.Size(117, 42);
            this.btnLoadAhar.TabIndex = 2;
            this.btnLoadAhar.Text = "تایید";
            this.btnLoadAhar.Click += new System.EventHandler(this.btnLoadAhar_Click);
            // 
            // txtIssuDep
            // 
            this.txtIssuDep.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtIssuDep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtIssuDep.ForeColor = System.Drawing.Color.Red;
            this.txtIssuDep.Location = new System.Drawing.Point(638, 11);
            this.txtIssuDep.MaxLength = 12;
            this.txtIssuDep.Name = "txtIssuDep";
            this.txtIssuDep.Size = new System.Drawing.Size(119, 33);
            this.txtIssuDep.TabIndex = 0;
            this.txtIssuDep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIssuDep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIssuDep_KeyDown);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 25);
            this.label4.TabIndex = 16;
            this.label4.Text = "از تاریخ : ";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(763, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 25);
            this.label5.TabIndex = 17;
            this.label5.Text = "قسمت : ";
            // 
            // txtAharSetAsDate
            // 
            this.txtAharSetAsDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtAharSetAsDate.Location = new System.Drawing.Point(410, 11);
            this.txtAharSetAsDate.Name = "txtAharSetAsDate";
            this.txtAharSetAsDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAharSetAsDate.Size = new System.Drawing.Size(153, 34);
            this.txtAharSetAsDate.TabIndex = 19;
            // 
            // panelEtiket
            // 
            this.panelEtiket.Controls.Add(this.btnLoadData);
            this.panelEtiket.Controls.Add(this.txtRefrenceNo);
            this.panelEtiket.Controls.Add(this.label1);
            this.panelEtiket.Controls.Add(this.label2);
            this.panelEtiket.Controls.Add(this.txtPackDate);
            this.panelEtiket.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEtiket.Location = new System.Drawing.Point(0, 94);
            this.panelEtiket.Name = "panelEtiket";
            this.panelEtiket.Size = new System.Drawing.Size(849, 60);
            this.panelEtiket.TabIndex = 0;
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnLoadData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadData.ImageOptions.Image")));
            this.btnLoadData.Location = new System.Drawing.Point(292, 10);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(117, 42);
            this.btnLoadData.TabIndex = 2;
            this.btnLoadData.Text = "تایید";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // txtRefrenceNo
            // 
            this.txtRefrenceNo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtRefrenceNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtRefrenceNo.ForeColor = System.Drawing.Color.Red;
            this.txtRefrenceNo.Location = new System.Drawing.Point(638, 21);
            this.txtRefrenceNo.MaxLength = 12;
            this.txtRefrenceNo.Name = "txtRefrenceNo";
            this.txtRefrenceNo.Size = new System.Drawing.Size(119, 33);
            this.txtRefrenceNo.TabIndex = 0;
            this.txtRefrenceNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(582, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 25);
            this.label1.TabIndex = 16;
            this.label1.Text = "تاریخ : ";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(763, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 25);
            this.label2.TabIndex = 17;
            this.label2.Text = "شماره ارجاع : ";
            // 
            // txtPackDate
            // 
            this.txtPackDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtPackDate.Location = new System.Drawing.Point(410, 21);
            this.txtPackDate.Name = "txtPackDate";
            this.txtPackDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPackDate.Size = new System.Drawing.Size(153, 34);
            this.txtPackDate.TabIndex = 18;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.radioGroup1);
            this.panelControl2.Controls.Add(this.lblCount);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 48);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(849, 46);
            this.panelControl2.TabIndex = 2;
            // 
            // radioGroup1
            // 
            this.radioGroup1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.radioGroup1.Location = new System.Drawing.Point(443, 9);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Columns = 2;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "اتیکت"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "آهار")});
            this.radioGroup1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioGroup1.Size = new System.Drawing.Size(391, 29);
            this.radioGroup1.TabIndex = 18;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCount.Location = new System.Drawing.Point(12, 7);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(231, 32);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "تعداد : 0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmChapBranelia
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 684);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelAhar);
            this.Controls.Add(this.panelEtiket);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmChapBranelia.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmChapBranelia";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چاپ بارکد";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAhar)).EndInit();
            this.panelAhar.ResumeLayout(false);
            this.panelAhar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelEtiket)).EndInit();
            this.panelEtiket.ResumeLayout(false);
            this.panelEtiket.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
