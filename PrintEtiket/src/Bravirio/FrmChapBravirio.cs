/*
 * Loads barcode label rows and prints them through FastReport templates. Rows come from one of
 * three sources: a SQL Server query by store code, financial year and one or more receipt or issue
 * codes (optionally extended with fixed barcodes), an Excel sheet, or a text file of barcodes.
 * Each loader replaces the Kala records in _kalaList and shows a KalaView projection of them in
 * the grid. The user may filter, sort and prune the grid; printing then maps the remaining rows
 * back to their Kala records by barcode and registers them in the chosen template, with product
 * images and Persian-date parameters. The shared connection in _db needs the string built by
 * GetConnectionString before any query runs, and that same call also fills the year box.
 */
namespace PrintEtiket.Bravirio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraSplashScreen;
    using FastReport;
    using FastReport.Data;
    using FastReport.Export;
    using FastReport.Export.Image;
    using FastReport.Utils;
    using Atp.Excel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using PrintEtiket.Model;
    using PrintEtiket.Model.Bravirio;
    using PrintEtiket.Repository;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.Data;
    using Dapper;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using PrintEtiket.Library;
    using DevExpress.XtraGrid.Columns;

    /// <summary>
    /// Keeps two lists in step: _kalaList with the full records, and the grid's KalaView rows built
    /// from it. Printing depends on every grid row's barcode being present in _kalaList.
    /// </summary>
    public class FrmChapBravirio : XtraForm
    {
        /// <summary>
        /// Static, so every instance of the form shares one connection, and each new instance
        /// replaces it in its constructor.
        /// </summary>
        private static IDbConnection _db;
        private IContainer components;
        private TextEdit txtAnbarCode;
        private TextEdit txtResidCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRHCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Folder for the JPEG pages of image-view printing; it is emptied at startup and before
        /// every export.
        /// </summary>
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        /// <summary>
        /// Supplies the year, month and day parameters passed to every report, taken from the
        /// current local date.
        /// </summary>
        private readonly PersianCalendar _pc = new PersianCalendar();
        private System.Windows.Forms.Label lblCount;
        private TextEdit txtYearId;
        private System.Windows.Forms.Label label6;
        private SimpleButton button1;
        private System.Windows.Forms.Label label3;
        private SimpleButton btnPrintFormat;
        private LookUpEdit cboPrintFormats;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton btnPreview;
        private SimpleButton btnSearchFormat;
        /// <summary>
        /// Full records behind the grid. Each loader reassigns it as a whole, while grid filtering
        /// and row deletion never change it.
        /// </summary>
        private List<Kala> _kalaList = new List<Kala>();
        private System.Windows.Forms.Label lblAnbarName;
        private SimpleButton btnImportExcel;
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
        private SimpleButton btnLoadBarcodeFile;
        private OpenFileDialog openFileDialog2;
        private CheckBox checkBox1;
        private RadioButton rdoHavale;
        private RadioButton rdoResid;
        private GroupBox groupBox1;

        /// <summary>
        /// isTrial and diffOfDates only decide whether the expiry alert appears; both are supplied
        /// by the caller.
        /// </summary>
        public FrmChapBravirio(bool isTrial, int diffOfDates)
        {
            this.InitializeComponent();
            // GetConnectionString must run after InitializeComponent because it writes
            // txtYearId.Text, and that control does not exist before then.
            _db = new SqlConnection(GetConnectionString());
            RefreshPrintFormats();
            // Removes images that an earlier session left in the temp folder before anything is
            // exported.
            CheckImageTempDirectory();
            // The expiry warning appears only for a licensed copy within 7 days of expiry.
            // Clicking the alert opens the year activation form.
            if (diffOfDates <= 7 && !isTrial)
            {
                // Any value of 7 or less, zero or a negative number included, shows the alert, and
                // the number goes into the message as it is.
                alertControl1.Show(this, "بروزرسانی سالیانه",
                    $"نرم افزار تا {diffOfDates} روز دیگر غیر فعال خواهد شد لطفا با شماره 02155550100 تماس بگیرید");
            }
        }

        /// <summary>
        /// async void; the combo may still be empty for a moment after the constructor returns.
        /// ForceInitialize and PopulateColumns are needed before the generated columns can be
        /// hidden.
        /// </summary>
        private async void RefreshPrintFormats()
        {
            // Instance is awaited first to get the repository, then its format list is awaited;
            // that list becomes the combo's data source, with Title shown and Id as the value.
            var lisFormatBases = await (await MyDataRepository.Instance).GetPrintFormatBasesAsync();
            cboPrintFormats.Properties.DataSource = lisFormatBases;
            cboPrintFormats.Properties.DisplayMember = "Title";
            cboPrintFormats.Properties.ValueMember = "Id";
            cboPrintFormats.Properties.ForceInitialize();
            cboPrintFormats.Properties.PopulateColumns();
            // Hides every generated column and then reveals only the display column, so the
            // drop-down lists just the titles.
            for (var i = 0; i < cboPrintFormats.Properties.Columns.Count; i++)
            {
                cboPrintFormats.Properties.Columns[i].Visible = false;
            }

            cboPrintFormats.Properties.Columns[cboPrintFormats.Properties.DisplayMember].Visible = true;
            cboPrintFormats.Properties.ShowHeader = false;
            // Selects the first format only when none is selected, so a refresh keeps the user's
            // current choice.
            if (cboPrintFormats.ItemIndex < 0 && lisFormatBases.Count > 0)
            {
                cboPrintFormats.ItemIndex = 0;
            }
        }
        /// <summary>
        /// Loads the full format for the Id of the lightweight entry picked in the combo; the print
        /// methods use its template name, background image and print type.
        /// </summary>
        private async Task<PrintFormat> GetPrintFormatFromBase(PrintFormatBase printFormatBase)
        {
            return await (await MyDataRepository.Instance).GetPrintFormatAsync(printFormatBase.Id);
        }

        /// <summary>
        /// Replaces the grid contents with the rows of the given receipt or issue codes for the
        /// typed store and year.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            // The store code is checked after trimming and the code box as typed; the year box is
            // not checked here.
            if (txtAnbarCode.Text.Trim() == "" || txtResidCode.Text == "")
            {
                XtraMessageBox.Show("کد انبار و کد رسید را وارد کنید");
                return;
            }
            // Dashes are accepted as separators, so "12-15" becomes "12,15" and is split below
            // into the list bound to @Codes; a dash never means a range here.
            var RCode = txtResidCode.Text.Trim().Replace('-', ',');
            // Clears the auto filter row first so that a filter typed for the previous load does
            // not hide the new rows. The barcode-file and Excel loaders keep the filter.
            gridView1.ClearColumnsFilter();
            // The receipt/issue choice changes the SQL text itself. Receipts join on BVYearIDR,
            // BVRadif and RCode, and issues join on BVYearIDH, BVRadifHavale and HCode. RHAction
            // is 1 for receipts and 2 for issues. Every variant must stay in step with the radio
            // button.
            var query =
                "SELECT  Kala.KCode,Kala.KCodeDelimiter,BarcodeVariable.BVBarcode,Kala.KDescLatin,Kala.KDesc,Kala.KDesc2,dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',0) as KDescJoin,Kala.KDescBarcode,dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',1) as KDescEnJoin,ResidHavaleItems.RHIDesc,ResidHavaleItems.RHIDescTM,RoleType.RTDesc,RoleType.RTCode,ResidHavale.RHSanadDate,ResidHavale.RHDesc,ResidHavaleItems.RHIUValue1,0 as IsFixBarcode " +
                "FROM [BarcodeVariable] inner join kala on Kala.KCode = BarcodeVariable.KCode inner join ResidHavaleItems on ResidHavaleItems.PRGCode = [BarcodeVariable].[PRGCode] and ResidHavaleItems.[KCode] = [BarcodeVariable].[KCode] and ResidHavaleItems.[ACode] = [BarcodeVariable].[ACode] and " +
                $"[BVYearID{(rdoResid.Checked ? "R" : "H")}] = ResidHavaleItems.RHIYearID AND  ResidHavaleItems.RHIRadif = [BarcodeVariable].BVRadif{(rdoResid.Checked ? "" : "Havale")} and ResidHavaleItems.RHCode = [BarcodeVariable].{(rdoResid.Checked ? "RCode" : "HCode")}  inner join ResidHavale on ResidHavale.[ACode] = [ResidHavaleItems].[ACode] and ResidHavale.RHCode = [ResidHavaleItems].RHCode and ResidHavale.[RHAction] = [ResidHavaleItems].[RHAction] and ResidHavale.RHYearID = [ResidHavaleItems].RHIYearID " +
                "left join RoleType on ResidHavaleItems.RHIRTCode = RoleType.RTCode  and ResidHavaleItems.RHIYearID = RoleType.RTYearID where ResidHavaleItems.RHAction = " + (rdoResid.Checked ? "1" : "2") + $" AND [BarcodeVariable].{(rdoResid.Checked ? "RCode" : "HCode")} in @Codes and [BarcodeVariable].ACode=" +
                "@ACode And [BarcodeVariable].BVYearID" + (rdoResid.Checked ? "R" : "H") + " = @YearId";
            // Dapper expands the @Codes array into an IN list, one parameter per element. An empty
            // segment such as "12,,15" becomes an empty-string code and matches nothing rather
            // than failing.
            _kalaList = _db.Query<Kala>(query, new { Codes = RCode.Split(','), ACode = txtAnbarCode.Text, YearId = txtYearId.Text }).ToList();
            // Fixed barcodes are appended after the variable ones, so _kalaList may hold the same
            // barcode many times.
            if (checkBox1.Checked) _kalaList = AddFixBarcode(_kalaList);
            // Projects the records to KalaView for display. Fields the projection does not copy,
            // such as KDescJoin or RHSanadDate, are taken again from _kalaList at print time.
            var spKalaList = GetSpKalaList(_kalaList);
            RefreshGrid(spKalaList);
        }
        /// <summary>
        /// Adds one copy of each fixed-barcode item per unit of RHIUValue1. For example, a value of
        /// 3 adds the same row three times, so three labels print. Zero or a negative value adds
        /// nothing, and a fractional value rounds up (2.5 gives 3 copies). The input list is
        /// changed in place and also returned.
        /// </summary>
        private List<Kala> AddFixBarcode(List<Kala> kalaList)
        {
            // Parses the code box exactly as btnLoadData_Click does, so both queries cover the
            // same codes.
            var RCode = txtResidCode.Text.Trim().Replace('-', ',');
            // Picks the items of those documents whose product has a row in BarcodeFix. The inner
            // join yields one row per fixed barcode of the product, and each row has IsFixBarcode
            // set to 1.
            string query =
                "Select Kala.KCode,Kala.KCodeDelimiter,BarcodeFix.BFCode as BVBarcode ,Kala.KDescLatin, Kala.KDesc,Kala.KDesc2,dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',0) as KDescJoin, dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',1) as KDescEnJoin,Kala.KDescBarcode,ResidHavaleItems.RHIDesc,ResidHavaleItems.RHIDescTM,RoleType.RTDesc,RoleType.RTCode,ResidHavale.RHSanadDate,ResidHavale.RHDesc,ResidHavaleItems.RHIUValue1,1 as IsFixBarcode " +
                "FROM ResidHavaleItems inner join kala on Kala.KCode = ResidHavaleItems.KCode inner join BarcodeFix on Kala.KCode = BarcodeFix.KCode inner join ResidHavale on ResidHavale.[ACode] = [ResidHavaleItems].[ACode] and ResidHavale.RHCode = [ResidHavaleItems].RHCode and ResidHavale.[RHAction] = [ResidHavaleItems].[RHAction] and ResidHavale.RHYearID = [ResidHavaleItems].RHIYearID left join RoleType on ResidHavaleItems.RHIRTCode = RoleType.RTCode  and ResidHavaleItems.RHIYearID = RoleType.RTYearID  " +
                "where ResidHavaleItems.RHCode in @Codes and ResidHavaleItems.ACode = @ACode and ResidHavaleItems.RHAction = " + (rdoResid.Checked ? "1" : "2") + " and RHIYearID = @YearId and ResidHavaleItems.KCode in (Select KCode From BarcodeFix) ";
            // Uses the same parameters as the variable-barcode query, and the radio button chooses
            // RHAction 1 or 2 in the SQL text.
            var results = _db.Query<Kala>(query, new { Codes = RCode.Split(','), ACode = txtAnbarCode.Text, YearId = txtYearId.Text }).ToList();
            foreach (var item in results)
            {
                // Every copy is the same object reference, not a clone.
                for (int i = 0; i < item.RHIUValue1; i++)
                {
                    kalaList.Add(item);
                }
            }
            return kalaList;

        }


        /// <summary>
        /// Column names here must match KalaView property names. An indexer miss returns null and
        /// the following property access throws.
        /// </summary>
        private void RefreshGrid(List<KalaView> spKalaList)
        {
            // Each load binds a fresh list, so rows deleted from the previous load and the
            // previous rows themselves are both gone.
            gridControl1.DataSource = spKalaList;

            gridView1.Columns["KCode"].Visible = false;
            gridView1.Columns["KDescLatin"].Visible = false;
            gridView1.Columns["KDesc2"].Visible = false;
            gridView1.Columns["KDescBarcode"].Visible = false;

            // ColumnAutoWidth is off in the designer, so these widths hold and the grid scrolls
            // horizontally instead of shrinking columns to fit.
            gridView1.Columns["BVBarcode"].Width = 150;
            gridView1.Columns["KDesc"].Width = 450;

            gridView1.Columns["Prg"].Width = 120;
            gridView1.Columns["Prop1"].Width = 120;
            gridView1.Columns["Prop2"].Width = 120;
            gridView1.Columns["Prop3"].Width = 120;
            gridView1.Columns["Prop4"].Width = 120;
            gridView1.Columns["Prop5"].Width = 120;
            gridView1.Columns["Prop6"].Width = 120;
            gridView1.Columns["Prop7"].Width = 120;
            gridView1.Columns["Prop8"].Width = 120;
            gridView1.Columns["Prop9"].Width = 120;
            gridView1.Columns["Prop10"].Width = 120;
            gridView1.Columns["Prop11"].Width = 120;

            gridView1.Columns["PropEn1"].Width = 120;
            gridView1.Columns["PropEn2"].Width = 120;
            gridView1.Columns["PropEn3"].Width = 120;
            gridView1.Columns["PropEn4"].Width = 120;
            gridView1.Columns["PropEn5"].Width = 120;
            gridView1.Columns["PropEn6"].Width = 120;
            gridView1.Columns["PropEn7"].Width = 120;
            gridView1.Columns["PropEn8"].Width = 120;
            gridView1.Columns["PropEn9"].Width = 120;
            gridView1.Columns["PropEn10"].Width = 120;
            gridView1.Columns["PropEn11"].Width = 120;
        }


        /// <summary>
        /// Reads the encrypted connection settings from Setting.ini beside the executable. Empty
        /// entries stay empty instead of being decrypted. This call also sets txtYearId as a side
        /// effect, defaulting to "1".
        /// </summary>
        private string GetConnectionString()
        {
            // All five settings are decrypted with the same MyEncryptor instance.
            var decriptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
            // The path is fixed beside the executable, so the program reads the settings of the
            // folder it runs from.
            var file = new IniFile(Application.StartupPath + "\\Setting.ini");
            var server = file.IniReadValue("Connection", "Server");
            var dbName = file.IniReadValue("Connection", "DbName");
            var user = file.IniReadValue("Connection", "User");
            var password = file.IniReadValue("Connection", "Password");
            // DefYearId, under Params, only sets the year box and is not part of the connection
            // string.
            var myYearId = file.IniReadValue("Params", "DefYearId");

            // The check trims the value, but the untrimmed text is what gets decrypted.
            var decodedServer = string.IsNullOrEmpty(server.Trim()) ? "" : decriptor.Decrypt(server);
            var decodedDbName = string.IsNullOrEmpty(dbName.Trim()) ? "" : decriptor.Decrypt(dbName);
            var decodedUser = string.IsNullOrEmpty(user.Trim()) ? "" : decriptor.Decrypt(user);
            var decodedPassword = string.IsNullOrEmpty(password.Trim()) ? "" : decriptor.Decrypt(password);
            var decodedMyYearId = string.IsNullOrEmpty(myYearId.Trim()) ? "" : decriptor.Decrypt(myYearId);

            // The year box is overwritten each time this runs, including after the settings
            // dialog, so a year typed by the user is lost.
            txtYearId.Text = string.IsNullOrEmpty(decodedMyYearId.Trim()) ? "1" : decodedMyYearId;

            // SQL authentication is forced with IntegratedSecurity false. The builder quotes
            // values as needed, so a password that contains a semicolon stays one value.
            var connection = new SqlConnectionStringBuilder
            {
                DataSource = decodedServer,
                InitialCatalog = decodedDbName,
                UserID = decodedUser,
                Password = decodedPassword,
                IntegratedSecurity = false
            };
            return connection.ConnectionString;
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace. Pasted text is not filtered
        /// by this handler.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsDigit accepts any Unicode decimal digit, so Persian digits get through as
            // well as 0 to 9.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            e.Handled = true;
        }
        /// <summary>
        /// The code box blocks letters only, so digits, commas and dashes can all be typed as list
        /// separators.
        /// </summary>
        private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Persian and other non-Latin letters are blocked too, since char.IsLetter covers all
            // Unicode letters; spaces and punctuation still pass.
            if (char.IsLetter(e.KeyChar))
                e.Handled = true;
        }
        /// <summary>
        /// Product images for the second registered data source, fetched anew for every print,
        /// preview or design.
        /// </summary>
        private async Task<List<KalaImage>> GetKalaImages()
        {
            return await (await MyDataRepository.Instance).GetKalaImagesAsync();
        }

        /// <summary>
        /// CloseMenus runs first so the open menu is not left drawn behind the modal dialog. The
        /// refresh afterwards brings in formats added or edited in that dialog.
        /// </summary>
        private void bsiCreateNewFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            barManager1.CloseMenus();
            var frm = new FrmPrintFormats();
            frm.ShowDialog();
            RefreshPrintFormats();
        }
        private void bsiKalaImages_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Images changed in this dialog are picked up on the next print, because GetKalaImages
            // reads them each time.
            barManager1.CloseMenus();
            var frm = new FrmKalaImage();
            frm.ShowDialog();
        }

        private void bsiSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The connection string is rebuilt whatever the dialog's result, since the return
            // value of ShowDialog is not checked.
            var frm = new FrmPassword();
            frm.ShowDialog();
            // Rebuilds the connection string after the settings dialog. This works only while the
            // shared connection is closed, which holds because Dapper opens and closes it per
            // query.
            _db.ConnectionString = GetConnectionString();

        }

        private void bsiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new FrmAboutBox();
            frm.ShowDialog();
        }

        private void bsiExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Ends the message loop for all forms, not only this one.
            Application.Exit();
        }

        /// <summary>
        /// Inverting the selection of every visible row and then deleting the selected ones keeps
        /// only the rows the user had selected. The loop uses view row handles, so it acts on the
        /// filtered and sorted rows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                gridView1.InvertRowSelection(i);
            }

            // Removes the rows from the bound KalaView list only. _kalaList keeps them, and
            // printing looks records up by barcode from the rows still in the grid.
            gridView1.DeleteSelectedRows();
        }

        /// <summary>
        /// Copies the display fields record by record, in the same order, so the grid first lists
        /// rows in the order _kalaList holds them.
        /// </summary>
        private List<KalaView> GetSpKalaList(List<Kala> kalaList)
        {
            return kalaList.Select(x => new KalaView
            {
                KCode = x.KCode,
                BVBarcode = x.BVBarcode,
                KDesc = x.KDesc,
                KDesc2 = x.KDesc2,
                IsFixBarcode = x.IsFixBarcode,
                Prop1 = x.Prop1,
                Prop2 = x.Prop2,
                Prop3 = x.Prop3,
                Prop4 = x.Prop4,
                Prop5 = x.Prop5,
                Prop6 = x.Prop6,
                Prop7 = x.Prop7,
                Prop8 = x.Prop8,
                Prop9 = x.Prop9,
                Prop10 = x.Prop10,
                Prop11 = x.Prop11,
                PropEn1 = x.PropEn1,
                PropEn2 = x.PropEn2,
                PropEn3 = x.PropEn3,
                PropEn4 = x.PropEn4,
                PropEn5 = x.PropEn5,
                PropEn6 = x.PropEn6,
                PropEn7 = x.PropEn7,
                PropEn8 = x.PropEn8,
                PropEn9 = x.PropEn9,
                PropEn10 = x.PropEn10,
                PropEn11 = x.PropEn11,
                KDescLatin = x.KDescLatin,
                KDescBarcode = x.KDescBarcode,
                Prg = x.Prg,
                RHIDesc = x.RHIDesc

            }).ToList();
        }
        /// <summary>
        /// Selects a format by Id, which is matched against the combo's ValueMember set in
        /// RefreshPrintFormats.
        /// </summary>
        public void SetRepFormat(PrintFormat printFormat)
        {
            cboPrintFormats.EditValue = printFormat.Id;
        }

        /// <summary>
        /// Each click fetches the full format anew, so edits made in the format dialogs are used
        /// without reloading the form.
        /// </summary>
        private async void btnPrintFormat_Click(object sender, EventArgs e)
        {
            // ItemIndex is -1 when the list is empty or nothing is chosen.
            if (cboPrintFormats.ItemIndex >= 0)
            {
                var fmtBase = cboPrintFormats.GetSelectedDataRow() as PrintFormatBase;
                if (fmtBase is null) return;
                // ModifierKeys is read after this await, so Ctrl must still be held when the
                // format arrives. The test is equality, so only Ctrl on its own opens the
                // designer.
                var fmt = await GetPrintFormatFromBase(fmtBase);
                // Holding Ctrl while clicking Print opens the designer instead of printing.
                if (ModifierKeys == Keys.Control)
                {
                    DesignUserReport(fmt);
                }
                else
                {
                    // Not awaited; the handler returns while the report is still running.
                    LoadUserReport(fmt);
                }

            }
            else
            {
                XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        /// <summary>
        /// async void means exceptions thrown after an await are not caught by the caller and
        /// surface on the UI thread.
        /// </summary>
        private async void LoadUserReport(PrintFormat printFormat)
        {
            // The template path joins the Reports folder beside the executable, the format's
            // ReportFileName and ".frx"; for example, "Label1" gives Reports\Label1.frx.
            var filename = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            // Only rows that pass the grid's current filter are printed.
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای چاپ وجود ندارد");
                return;
            }
            // The report and all its objects are disposed when this block ends.
            using (var myReport = new Report())
            {
                // The band is looked up before Load, on an empty report, so db is normally null
                // here and the assignment further down does not run.
                var db = myReport.FindObject("Data1") as DataBand;
                // A missing template shows a message and nothing else happens; no template file is
                // created.
                if (File.Exists(filename))
                {
                    myReport.Load(filename);
                    // The data source names are referenced by name inside the .frx templates;
                    // renaming them breaks the saved templates.
                    myReport.RegisterData(ConvertKalaViewToKala(GetFilteredData()), "جدول بارکد");
                    myReport.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    // FastReport registers data sources disabled, and enabling the barcode table
                    // makes it available to the template.
                    myReport.GetDataSource("جدول بارکد").Enabled = true;
                    myReport.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    myReport.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    // The store and code boxes are passed as typed, so a code list such as "12-15"
                    // reaches the template with its dash.
                    myReport.SetParameterValue("AnbarCode", txtAnbarCode.Text);
                    myReport.SetParameterValue("ResidCode", txtResidCode.Text);
                    // PictureObject is Disposable; disposing it here affects only the object in
                    // the report that is disposed with myReport anyway.
                    using (var picture = myReport.FindObject("Picture1") as PictureObject)
                    {
                        // A template without an object named Picture1 simply gets no background
                        // image.
                        picture?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = myReport.GetDataSource("جدول بارکد");
                        // Other PrintType values match no case, so nothing is shown for them.
                        switch (printFormat.PrintType)
                        {
                            case PrintType.FastReportViewer:
                                // PreviewSettings is global to FastReport, so each path sets its
                                // own buttons before showing; the preview path narrows them to
                                // Close only.
                                Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Save | PreviewButtons.Close;
                                myReport.Show();
                                break;
                            case PrintType.WindowsImageView:
                                // Prepare builds the pages in memory so that PreparedPages.Count
                                // is known before exporting.
                                myReport.Prepare();
                                // Clears the temp folder first so leftover images from a previous
                                // run, with higher page numbers, are not shown with the new ones.
                                CheckImageTempDirectory();
                                for (var j = 0; j < myReport.PreparedPages.Count; j++)
                                {
                                    // Files are named 0.jpg, 1.jpg and so on, zero-based, while
                                    // CurPage is one-based. For example, page 1 is written to
                                    // 0.jpg.
                                    var saveTo = string.Format(_imageStorePath + "\\{0}.jpg", j);
                                    // Each export writes one page at 200 dpi and JPEG quality 100,
                                    // overwriting any file of the same name.
                                    myReport.Export(new ImageExport
                                    {
                                        ImageFormat = ImageExportFormat.Jpeg,
                                        PageRange = PageRange.Current,
                                        CurPage = j + 1,
                                        Resolution = 200,
                                        JpegQuality = 100
                                    }, saveTo);
                                }

                                // The pause gives the file writes time to finish before the image
                                // viewer reads the folder.
                                Thread.Sleep(1000);
                                // FrmPrintImage is shown modally and disposed here, and the report
                                // stays alive until that form closes.
                                using (var frm = new FrmPrintImage())
                                {
                                    frm.ShowDialog();
                                }

                                break;
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("فایل گزارش یافت نشد");
                }
            }




        }


        /// <summary>
        /// Sets up the report the same way as LoadUserReport, but always shows FastReport's
        /// preview, with only a Close button.
        /// </summary>
        private async void PreviewUserReport(PrintFormat printFormat)
        {
            var filename = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            // Also counts only the filtered grid rows, so a filter that hides every row stops the
            // preview.
            if (GetFilteredData().Count < 1)
            {
                XtraMessageBox.Show("بارکدی برای نمایش وجود ندارد");
                return;
            }
            using (var myReport = new Report())
            {
                var db = myReport.FindObject("Data1") as DataBand;
                if (File.Exists(filename))
                {
                    // Template loading, data registration and parameters match LoadUserReport, so
                    // a template previews with the same data it prints.
                    myReport.Load(filename);

                    myReport.RegisterData(ConvertKalaViewToKala(GetFilteredData()), "جدول بارکد");
                    myReport.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    myReport.GetDataSource("جدول بارکد").Enabled = true;



                    myReport.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    myReport.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    myReport.SetParameterValue("AnbarCode", txtAnbarCode.Text);
                    myReport.SetParameterValue("ResidCode", txtResidCode.Text);
                    using (var picture = myReport.FindObject("Picture1") as PictureObject)
                    {
                        picture?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = myReport.GetDataSource("جدول بارکد");
                        // A Prepare failure is shown, but ShowPrepared still runs and may show an
                        // empty or partial preview.
                        try
                        {
                            myReport.Prepare();
                        }
                        catch (Exception exception)
                        {
                            XtraMessageBox.Show(exception.Message);

                        }
                        // Only Close is offered, so this preview cannot print or save.
                        Config.PreviewSettings.Buttons = PreviewButtons.Close;
                        // ShowPrepared displays the pages built by Prepare without preparing them
                        // again.
                        myReport.ShowPrepared();
                    }
                }
                else
                {
                    XtraMessageBox.Show("فایل گزارش یافت نشد");
                }
            }
        }
        /// <summary>
        /// Deletes and recreates the temp image folder. The sleeps give Windows time to finish the
        /// delete before the create, because the delete may still be pending. This throws if a file
        /// in the folder is still open.
        /// </summary>
        private void CheckImageTempDirectory()
        {

            // The recursive delete removes every file and subfolder under Temp, not only the page
            // images.
            if (Directory.Exists(_imageStorePath))
            {
                Directory.Delete(_imageStorePath, true);
                Thread.Sleep(300);
            }
            // CreateDirectory also runs when the folder was absent, so Temp exists afterwards
            // unless an exception was thrown.
            Directory.CreateDirectory(_imageStorePath);
            Thread.Sleep(100);
        }
        /// <summary>
        /// The designer gets the filtered rows as sample data; an empty grid still opens the
        /// designer, with no data.
        /// </summary>
        private async void DesignUserReport(PrintFormat printFormat)
        {
            // Template path, data and parameters are set up exactly as in LoadUserReport before
            // the designer opens.
            var filename = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            using (var myReport = new Report())
            {
                var db = myReport.FindObject("Data1") as DataBand;
                if (File.Exists(filename))
                {
                    myReport.Load(filename);
                    myReport.RegisterData(ConvertKalaViewToKala(GetFilteredData()), "جدول بارکد");
                    myReport.RegisterData(await GetKalaImages(), "جدول عکس محصولات");
                    myReport.GetDataSource("جدول بارکد").Enabled = true;



                    myReport.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
                    myReport.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
                    myReport.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
                    myReport.SetParameterValue("AnbarCode", txtAnbarCode.Text);
                    myReport.SetParameterValue("ResidCode", txtResidCode.Text);
                    using (var picture = myReport.FindObject("Picture1") as PictureObject)
                    {
                        picture?.SetImageData(printFormat.BgImageByte);
                        if (db != null) db.DataSource = myReport.GetDataSource("جدول بارکد");
                        // Opens the FastReport designer on the loaded template, with the
                        // registered tables and parameters available.
                        myReport.Design();
                    }
                }
                else
                {
                    XtraMessageBox.Show("فایل گزارش یافت نشد");
                }
            }
        }

        private List<KalaView> GetFilteredData()
        {
            // Rows come in the grid's current filter and sort order, so labels print in the order
            // shown; OfType drops any item that is not a KalaView.
            return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<KalaView>().ToList();
        }

        /// <summary>
        /// Maps the visible rows back to the full Kala records by barcode. Each visible row yields
        /// one record with its barcode, so the printed rows match the grid.
        /// </summary>
        private List<Kala> ConvertKalaViewToKala(List<KalaView> kalaViews)
        {
            // First throws if a row's barcode is absent from _kalaList. Rows that share a barcode,
            // such as fixed-barcode copies, all map to the first matching record.
            return kalaViews.Select(v => _kalaList.First(x => x.BVBarcode == v.BVBarcode)).ToList();
        }

        /// <summary>
        /// Same format lookup as btnPrintFormat_Click, without the Ctrl shortcut.
        /// </summary>
        private async void btnPreview_Click(object sender, EventArgs e)
        {
            if (cboPrintFormats.ItemIndex >= 0)
            {
                var fmtBase = cboPrintFormats.GetSelectedDataRow() as PrintFormatBase;
                if (fmtBase is null) return;
                var fmt = await GetPrintFormatFromBase(fmtBase);
                PreviewUserReport(fmt);
            }
            else
            {
                XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
            }
        }

        /// <summary>
        /// RowCountChanged also fires on filtering and row deletion, so the label follows each
        /// change.
        /// </summary>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // Shows the filtered count, not the total loaded count.
            lblCount.Text = $"تعداد : {GetFilteredData()?.Count}";
        }

        private void btnSearchFormat_Click(object sender, EventArgs e)
        {
            // Not awaited, so the combo may still be reloading when the search dialog opens.
            RefreshPrintFormats();
            var frm = new FrmSearchPrintFormats();
            frm.ShowDialog();
        }

        private void txtAnbarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // The store search gets no filter, unlike the receipt search below.
                var frm = new FrmSearchBravirio(BravirioEnums.SearchType.Anbar, null);
                frm.SearchCompleted += (_, o1) =>
                {
                    // Any other result type, or null, is ignored.
                    var anbar = o1 as Anbars;
                    if (anbar is null) return;
                    // The code is set before the name because setting Text raises TextChanged,
                    // which clears lblAnbarName; the reverse order would leave the name blank.
                    txtAnbarCode.Text = anbar.ACode.ToString();
                    lblAnbarName.Text = anbar.ADesc;
                };
                frm.ShowDialog();
            }
        }
        private void txtResidCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // The receipt search is filtered by store and year, so both must be filled in
                // first.
                if (string.IsNullOrWhiteSpace(txtAnbarCode.Text))
                {
                    XtraMessageBox.Show("کد انبار مشخص نشده");
                    txtAnbarCode.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtYearId.Text))
                {
                    XtraMessageBox.Show("کد دوره مالی مشخص نشده");
                    txtYearId.Focus();
                    return;
                }
                // Convert.ToInt32 and ToInt16 throw on non-numeric or too-large text. The year box
                // has no key filter, and a value above 32767 fails.
                var filter = new ResidFilterData
                {
                    ACode = Convert.ToInt32(txtAnbarCode.Text),
                    BvYearIdR = Convert.ToInt16(txtYearId.Text)
                };
                // The search kind follows the radio button, matching the receipt or issue query
                // used on load.
                var frm = new FrmSearchBravirio(rdoResid.Checked ? BravirioEnums.SearchType.ResidHavale : BravirioEnums.SearchType.HavaleAnbar, filter);
                frm.SearchCompleted += (_, o1) =>
                {
                    // The search result arrives boxed as a double; any other type is ignored.
                    if (!(o1 is double rCode)) return;
                    // The chosen code replaces the whole box, so a list typed earlier is lost; a
                    // whole number such as 1234.0 is written as "1234".
                    txtResidCode.Text = rCode.ToString(CultureInfo.CurrentCulture);
                };
                frm.ShowDialog();
            }
        }

        private void txtAnbarCode_TextChanged(object sender, EventArgs e)
        {
            // Clears the name so that a name from an earlier search is not shown beside a code
            // typed by hand.
            lblAnbarName.Text = "";
        }

        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // Runs only when a file was chosen; Cancel leaves the grid as it is.
                ImportExcelFood();
            }
        }
        /// <summary>
        /// Row 1 is treated as a header and skipped. A row is imported only when column A (the
        /// barcode) is non-empty.
        /// </summary>
        private void ImportExcelFood()
        {
            // The workbook is opened before the try block, so a failure to open the file is not
            // caught by the error message below.
            var workbook = new WorkbookManager().Workbooks.Open(openFileDialog1.FileName);
            var worksheet = workbook.Worksheets[0];
            var kalaList = new List<Kala>();
            try
            {
                // Rows.Length bounds the loop, and empty rows inside that range are skipped by the
                // column A check.
                for (int i = 0; i < worksheet.Rows.Length; i++)
                {
                    if (i != 0)
                    {
                        // Cells are addressed one-based, so loop index i maps to sheet row i + 1.
                        string rowIndex = (i + 1).ToString();
                        if (worksheet["A" + rowIndex].Value.Trim() != string.Empty)
                        {
                            // Columns F, H, J and so on up to AB build KCodeDelimiter as
                            // F;H-1;J-2;...;Z-10;AB, and PadLeft(1,'0') turns an empty cell into
                            // "0". For example, F = 100, H = 5 and all other cells empty give
                            // "100;5-1;0-2;0-3;0-4;0-5;0-6;0-7;0-8;0-9;0-10;0". The alternate
                            // columns G, I, K up to AC, joined by "$", build KDescJoin with the
                            // same separator the SQL queries pass to dbo.KalaDesc.
                            var kala = new Kala
                            {
                                KCode = worksheet["B" + rowIndex].Value.Convert2EnNumber(),
                                KDesc = worksheet["C" + rowIndex].Value.Convert2EnNumber(),
                                BVBarcode = worksheet["A" + rowIndex].Value.Convert2EnNumber(),
                                KDescLatin = worksheet["D" + rowIndex].Value.Convert2EnNumber(),
                                KDescBarcode = worksheet["E" + rowIndex].Value.Convert2EnNumber(),

                                KCodeDelimiter = worksheet["F" + rowIndex].Value + ";"
                                                + worksheet["H" + rowIndex].Value.PadLeft(1, '0') + "-1;" + worksheet["J" + rowIndex].Value.PadLeft(1, '0') + "-2;" + worksheet["L" + rowIndex].Value.PadLeft(1, '0') + "-3;" + worksheet["N" + rowIndex].Value.PadLeft(1, '0') + "-4;" + worksheet["P" + rowIndex].Value.PadLeft(1, '0') + "-5;" + worksheet["R" + rowIndex].Value.PadLeft(1, '0') + "-6;" + worksheet["T" + rowIndex].Value.PadLeft(1, '0') + "-7;" + worksheet["V" + rowIndex].Value.PadLeft(1, '0') + "-8;" + worksheet["X" + rowIndex].Value.PadLeft(1, '0') + "-9;" + worksheet["Z" + rowIndex].Value.PadLeft(1, '0') + "-10;" + worksheet["AB" + rowIndex].Value.PadLeft(1, '0'),
                                KDescJoin = worksheet["G" + rowIndex].Value + "$"
                                             + worksheet["I" + rowIndex].Value + "$" + worksheet["K" + rowIndex].Value + "$" + worksheet["M" + rowIndex].Value + "$" + worksheet["O" + rowIndex].Value + "$" + worksheet["Q" + rowIndex].Value + "$" + worksheet["S" + rowIndex].Value + "$" + worksheet["U" + rowIndex].Value + "$" + worksheet["W" + rowIndex].Value + "$" + worksheet["Y" + rowIndex].Value + "$" + worksheet["AA" + rowIndex].Value + "$" + worksheet["AC" + rowIndex].Value
                            };
                            // Imported records carry only barcode, code and description fields,
                            // and the other Kala fields keep their defaults.
                            kalaList.Add(kala);
                        }

                    }
                }
                // The earlier list is replaced only after every row has been read, so a failure
                // partway through keeps the old data.
                _kalaList = kalaList;
                // The success message appears before the grid is rebound, so if RefreshGrid fails,
                // the error message follows it.
                XtraMessageBox.Show($"فایل اکسل با موفقیت بازیابی شد", "پیام", MessageBoxButtons.OK);
                var spKalaList = GetSpKalaList(_kalaList);
                RefreshGrid(spKalaList);
            }
            catch (Exception)
            {
                XtraMessageBox.Show($"خطا در بازیابی فایل اکسل", "خطا غیر پیش بینی", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs even when the import fails, so the workbook file is released.
                workbook.Close();
                workbook.Dispose();
            }

        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            var frm = new FrmYearActivation();
            frm.ShowDialog();
        }

        /// <summary>
        /// Requires only a store code; the year comes from the year box as it stands.
        /// </summary>
        private void btnLoadBarcodeFile_Click(object sender, EventArgs e)
        {
            if (txtAnbarCode.Text.Trim() == "")
            {
                XtraMessageBox.Show("کد انبار را وارد کنید");
                return;
            }
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                ImportBarcodeTextFile();
            }
        }
        private void ImportBarcodeTextFile()
        {
            // ReadAllLines splits on any line break, and each line becomes one value in the
            // @Barcodes list.
            var barcodes = File.ReadAllLines(openFileDialog2.FileName);
            // Like the receipt-code query, the year, row and RCode/HCode join columns follow the
            // radio button. Receipts also require HCode to be null.
            var query = "SELECT  Kala.KCode,Kala.KCodeDelimiter,BarcodeVariable.BVBarcode,Kala.KDescLatin,Kala.KDesc,Kala.KDesc2,dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',0) as KDescJoin,dbo.KalaDesc(KCodeDelimiter, NULL, NULL, NULL, N'$',1) as KDescEnJoin,Kala.KDescBarcode,ResidHavaleItems.RHIDesc,ResidHavaleItems.RHIDescTM,RoleType.RTDesc,RoleType.RTCode,ResidHavale.RHSanadDate,ResidHavale.RHDesc " +
                          "FROM [BarcodeVariable] inner join kala on Kala.KCode = BarcodeVariable.KCode inner join ResidHavaleItems on ResidHavaleItems.PRGCode = [BarcodeVariable].[PRGCode] and ResidHavaleItems.[KCode] = [BarcodeVariable].[KCode] and ResidHavaleItems.[ACode] = [BarcodeVariable].[ACode] and " +
                          $"[BVYearID{(rdoResid.Checked ? "R" : "H")}] = ResidHavaleItems.RHIYearID AND  ResidHavaleItems.RHIRadif = [BarcodeVariable].BVRadif{(rdoResid.Checked ? "" : "Havale")} and ResidHavaleItems.RHCode = [BarcodeVariable].{(rdoResid.Checked ? "RCode" : "HCode")}  inner join ResidHavale on ResidHavale.[ACode] = [ResidHavaleItems].[ACode] and ResidHavale.RHCode = [ResidHavaleItems].RHCode and ResidHavale.[RHAction] = [ResidHavaleItems].[RHAction] and ResidHavale.RHYearID = [ResidHavaleItems].RHIYearID " +
                          $"left join RoleType on ResidHavaleItems.RHIRTCode = RoleType.RTCode  and ResidHavaleItems.RHIYearID = RoleType.RTYearID " +
                          $"where [BarcodeVariable].ACode= @ACode {(rdoResid.Checked ? "and [BarcodeVariable].HCode is null " : "")}And [BarcodeVariable].BVYearID{(rdoResid.Checked ? "R" : "H")} = @YearId And [BarcodeVariable].BVBarcode in @Barcodes";
            // The file's lines are used as-is, without trimming, so whitespace or blank lines do
            // not match any barcode.
            _kalaList = _db.Query<Kala>(query, new { ACode = txtAnbarCode.Text, YearId = txtYearId.Text, Barcodes = barcodes }).ToList();
            // The reported missing count is lines minus rows. Duplicate lines or a barcode that
            // matches several rows make the number wrong, and it can be negative.
            if (barcodes.Length != _kalaList.Count)
            {
                // The message appears before the grid is rebound, and the rows that were found are
                // still shown afterwards.
                XtraMessageBox.Show($"اطلاعات {barcodes.Length - _kalaList.Count} مورد از بارکد های داخل فایل یافت نشد");
            }
            // This query selects neither RHIUValue1 nor IsFixBarcode, and checkBox1 is not
            // consulted, so this path adds no fixed barcodes.
            var spKalaList = GetSpKalaList(_kalaList);
            RefreshGrid(spKalaList);
        }


        /// <summary>
        /// Wired to both radio buttons, so one switch calls it twice, and the last call leaves the
        /// label matching the checked button.
        /// </summary>
        private void ChangeRdoRh(object sender, EventArgs e)
        {
            lblRHCode.Text = rdoResid.Checked ? "کد رسید : " : "کد حواله : ";
        }

        /// <summary>
        /// Disposes the designer's components container, which owns barManager1 and alertControl1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Its defaults include the receipt radio button checked, a year of "1",
        /// and a non-editable, multi-select grid with an auto filter row. It also wires the key
        /// handlers that restrict what can be typed into the store and code boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var splashScreenManager1 = new SplashScreenManager(this, typeof(FrmSplashScreen), true, true);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChapBravirio));
            this.txtAnbarCode = new TextEdit();
            this.txtResidCode = new TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRHCode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new GroupBox();
            this.rdoResid = new RadioButton();
            this.checkBox1 = new CheckBox();
            this.rdoHavale = new RadioButton();
            this.btnLoadData = new SimpleButton();
            this.lblAnbarName = new System.Windows.Forms.Label();
            this.txtYearId = new TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnLoadBarcodeFile = new SimpleButton();
            this.btnImportExcel = new SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSearchFormat = new SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPreview = new SimpleButton();
            this.btnPrintFormat = new SimpleButton();
            this.cboPrintFormats = new LookUpEdit();
            this.button1 = new SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.openFileDialog1 = new OpenFileDialog();
            this.barManager1 = new BarManager(this.components);
            this.bar2 = new Bar();
            this.barSubItem1 = new BarSubItem();
            this.bsiCreateNewFormat = new BarSubItem();
            this.bsiKalaImages = new BarSubItem();
            this.skinBarSubItem1 = new SkinBarSubItem();
            this.bsiSetting = new BarSubItem();
            this.bsiAbout = new BarSubItem();
            this.bsiExit = new BarSubItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.alertControl1 = new AlertControl(this.components);
            this.openFileDialog2 = new OpenFileDialog();
            ((ISupportInitialize)this.txtAnbarCode.Properties).BeginInit();
            ((ISupportInitialize)this.txtResidCode.Properties).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.txtYearId.Properties).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.cboPrintFormats.Properties).BeginInit();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            ((ISupportInitialize)this.barManager1).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // txtAnbarCode
            // 
            this.txtAnbarCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtAnbarCode.EnterMoveNextControl = true;
            this.txtAnbarCode.Location = new Point(787, 40);
            this.txtAnbarCode.Name = "txtAnbarCode";
            this.txtAnbarCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAnbarCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAnbarCode.Properties.MaxLength = 10;
            this.txtAnbarCode.Size = new Size(54, 20);
            this.txtAnbarCode.TabIndex = 1;
            this.txtAnbarCode.TextChanged += new EventHandler(this.txtAnbarCode_TextChanged);
            this.txtAnbarCode.KeyDown += new KeyEventHandler(this.txtAnbarCode_KeyDown);
            this.txtAnbarCode.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtResidCode
            // 
            this.txtResidCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtResidCode.EnterMoveNextControl = true;
            this.txtResidCode.Location = new Point(478, 10);
            this.txtResidCode.Name = "txtResidCode";
            this.txtResidCode.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.txtResidCode.Properties.Appearance.ForeColor = Color.Red;
            this.txtResidCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtResidCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtResidCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtResidCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtResidCode.Size = new Size(363, 20);
            this.txtResidCode.TabIndex = 2;
            this.txtResidCode.KeyDown += new KeyEventHandler(this.txtResidCode_KeyDown);
            this.txtResidCode.KeyPress += new KeyPressEventHandler(this.TextBox2_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(844, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "کد انبار : ";
            // 
            // lblRHCode
            // 
            this.lblRHCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblRHCode.AutoSize = true;
            this.lblRHCode.Location = new Point(845, 13);
            this.lblRHCode.Name = "lblRHCode";
            this.lblRHCode.Size = new Size(56, 13);
            this.lblRHCode.TabIndex = 8;
            this.lblRHCode.Text = "کد رسید : ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.rdoResid);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.rdoHavale);
            this.panel1.Controls.Add(this.btnLoadData);
            this.panel1.Controls.Add(this.lblAnbarName);
            this.panel1.Controls.Add(this.txtYearId);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblCount);
            this.panel1.Controls.Add(this.txtResidCode);
            this.panel1.Controls.Add(this.lblRHCode);
            this.panel1.Controls.Add(this.txtAnbarCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(970, 66);
            this.panel1.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Location = new Point(903, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(2, 50);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // rdoResid
            // 
            this.rdoResid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoResid.AutoSize = true;
            this.rdoResid.Checked = true;
            this.rdoResid.Location = new Point(910, 12);
            this.rdoResid.Name = "rdoResid";
            this.rdoResid.Size = new Size(50, 17);
            this.rdoResid.TabIndex = 25;
            this.rdoResid.TabStop = true;
            this.rdoResid.Text = "رسید";
            this.rdoResid.UseVisualStyleBackColor = true;
            this.rdoResid.CheckedChanged += new EventHandler(this.ChangeRdoRh);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(237, 17);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(109, 17);
            this.checkBox1.TabIndex = 24;
            this.checkBox1.Text = "چاپ بارکد ثابت کالا";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // rdoHavale
            // 
            this.rdoHavale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoHavale.AutoSize = true;
            this.rdoHavale.Location = new Point(910, 36);
            this.rdoHavale.Name = "rdoHavale";
            this.rdoHavale.Size = new Size(49, 17);
            this.rdoHavale.TabIndex = 26;
            this.rdoHavale.Text = "حواله";
            this.rdoHavale.UseVisualStyleBackColor = true;
            this.rdoHavale.CheckedChanged += new EventHandler(this.ChangeRdoRh);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLoadData.ImageOptions.Image = (Image)resources.GetObject("btnLoadData.ImageOptions.Image");
            this.btnLoadData.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnLoadData.Location = new Point(352, 13);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new Size(116, 40);
            this.btnLoadData.TabIndex = 23;
            this.btnLoadData.Text = "  تایید";
            this.btnLoadData.Click += new EventHandler(this.btnLoadData_Click);
            // 
            // lblAnbarName
            // 
            this.lblAnbarName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblAnbarName.BackColor = Color.FromArgb(224, 224, 224);
            this.lblAnbarName.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.lblAnbarName.ForeColor = Color.Green;
            this.lblAnbarName.Location = new Point(478, 41);
            this.lblAnbarName.Name = "lblAnbarName";
            this.lblAnbarName.Size = new Size(305, 18);
            this.lblAnbarName.TabIndex = 0;
            // 
            // txtYearId
            // 
            this.txtYearId.EditValue = "1";
            this.txtYearId.Location = new Point(14, 31);
            this.txtYearId.Name = "txtYearId";
            this.txtYearId.Properties.Appearance.Options.UseTextOptions = true;
            this.txtYearId.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtYearId.RightToLeft = RightToLeft.No;
            this.txtYearId.Size = new Size(35, 20);
            this.txtYearId.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 8);
            this.label6.Name = "label6";
            this.label6.Size = new Size(52, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "دوره مالی";
            // 
            // lblCount
            // 
            this.lblCount.Font = new Font("Tahoma", 18f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.lblCount.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblCount.Location = new Point(58, 13);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(175, 38);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "تعداد : 0";
            this.lblCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnLoadBarcodeFile
            // 
            this.btnLoadBarcodeFile.ImageOptions.Image = (Image)resources.GetObject("btnLoadBarcodeFile.ImageOptions.Image");
            this.btnLoadBarcodeFile.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnLoadBarcodeFile.Location = new Point(102, 3);
            this.btnLoadBarcodeFile.Name = "btnLoadBarcodeFile";
            this.btnLoadBarcodeFile.Size = new Size(80, 34);
            this.btnLoadBarcodeFile.TabIndex = 24;
            this.btnLoadBarcodeFile.Text = "  فایل بارکد";
            this.btnLoadBarcodeFile.Click += new EventHandler(this.btnLoadBarcodeFile_Click);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.ImageOptions.Image = (Image)resources.GetObject("btnImportExcel.ImageOptions.Image");
            this.btnImportExcel.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnImportExcel.Location = new Point(188, 3);
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.Size = new Size(75, 34);
            this.btnImportExcel.TabIndex = 22;
            this.btnImportExcel.Text = "فراخوانی";
            this.btnImportExcel.Click += new EventHandler(this.btnImportExcel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnImportExcel);
            this.panel2.Controls.Add(this.btnLoadBarcodeFile);
            this.panel2.Controls.Add(this.btnSearchFormat);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnPreview);
            this.panel2.Controls.Add(this.btnPrintFormat);
            this.panel2.Controls.Add(this.cboPrintFormats);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 610);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(970, 74);
            this.panel2.TabIndex = 11;
            // 
            // btnSearchFormat
            // 
            this.btnSearchFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearchFormat.ImageOptions.Image = (Image)resources.GetObject("btnSearchFormat.ImageOptions.Image");
            this.btnSearchFormat.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnSearchFormat.Location = new Point(648, 28);
            this.btnSearchFormat.Name = "btnSearchFormat";
            this.btnSearchFormat.Size = new Size(24, 20);
            this.btnSearchFormat.TabIndex = 15;
            this.btnSearchFormat.Click += new EventHandler(this.btnSearchFormat_Click);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(907, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "قالب : ";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPreview.ImageOptions.Image = (Image)resources.GetObject("btnPreview.ImageOptions.Image");
            this.btnPreview.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnPreview.Location = new Point(364, 15);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(131, 45);
            this.btnPreview.TabIndex = 13;
            this.btnPreview.Text = "پیش نمایش";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrintFormat
            // 
            this.btnPrintFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrintFormat.ImageOptions.Image = (Image)resources.GetObject("btnPrintFormat.ImageOptions.Image");
            this.btnPrintFormat.ImageOptions.Location = ImageLocation.MiddleRight;
            this.btnPrintFormat.Location = new Point(501, 15);
            this.btnPrintFormat.Name = "btnPrintFormat";
            this.btnPrintFormat.Size = new Size(131, 45);
            this.btnPrintFormat.TabIndex = 13;
            this.btnPrintFormat.Text = "چاپ";
            this.btnPrintFormat.Click += new EventHandler(this.btnPrintFormat_Click);
            // 
            // cboPrintFormats
            // 
            this.cboPrintFormats.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboPrintFormats.Location = new Point(670, 28);
            this.cboPrintFormats.Name = "cboPrintFormats";
            this.cboPrintFormats.Properties.NullText = "[هیچ قالبی وجود ندارد!]";
            this.cboPrintFormats.Size = new Size(231, 20);
            this.cboPrintFormats.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.ImageOptions.Image = (Image)resources.GetObject("button1.ImageOptions.Image");
            this.button1.ImageOptions.Location = ImageLocation.MiddleRight;
            this.button1.Location = new Point(6, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 34);
            this.button1.TabIndex = 6;
            this.button1.Text = "فیلتر انتخابی";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 86);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(970, 524);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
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
            this.gridView1.RowCountChanged += new EventHandler(this.gridView1_RowCountChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Excel files|*.xls;*.xlsx";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.bar2 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.barSubItem1, this.bsiSetting, this.bsiAbout, this.bsiExit, this.bsiCreateNewFormat, this.bsiKalaImages, this.skinBarSubItem1 });
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 10;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barSubItem1),
                new LinkPersistInfo(this.skinBarSubItem1),
                new LinkPersistInfo(this.bsiSetting),
                new LinkPersistInfo(this.bsiAbout),
                new LinkPersistInfo(this.bsiExit)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "اطلاعات پایه";
            this.barSubItem1.Id = 2;
            this.barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bsiCreateNewFormat, BarItemPaintStyle.Standard),
                new LinkPersistInfo(this.bsiKalaImages)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // bsiCreateNewFormat
            // 
            this.bsiCreateNewFormat.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.bsiCreateNewFormat.Caption = "قالب های چاپ";
            this.bsiCreateNewFormat.Id = 7;
            this.bsiCreateNewFormat.ImageOptions.Image = (Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.Image");
            this.bsiCreateNewFormat.ImageOptions.LargeImage = (Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.LargeImage");
            this.bsiCreateNewFormat.Name = "bsiCreateNewFormat";
            this.bsiCreateNewFormat.ItemClick += new ItemClickEventHandler(this.bsiCreateNewFormat_ItemClick);
            // 
            // bsiKalaImages
            // 
            this.bsiKalaImages.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.bsiKalaImages.Caption = "تصویر محصولات";
            this.bsiKalaImages.Id = 8;
            this.bsiKalaImages.ImageOptions.Image = (Image)resources.GetObject("bsiKalaImages.ImageOptions.Image");
            this.bsiKalaImages.ImageOptions.LargeImage = (Image)resources.GetObject("bsiKalaImages.ImageOptions.LargeImage");
            this.bsiKalaImages.Name = "bsiKalaImages";
            this.bsiKalaImages.ItemClick += new ItemClickEventHandler(this.bsiKalaImages_ItemClick);
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "انتخاب تم";
            this.skinBarSubItem1.Id = 9;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // bsiSetting
            // 
            this.bsiSetting.Caption = "تنظیمات";
            this.bsiSetting.Id = 3;
            this.bsiSetting.Name = "bsiSetting";
            this.bsiSetting.ItemClick += new ItemClickEventHandler(this.bsiSetting_ItemClick);
            // 
            // bsiAbout
            // 
            this.bsiAbout.Caption = "درباره";
            this.bsiAbout.Id = 4;
            this.bsiAbout.Name = "bsiAbout";
            this.bsiAbout.ItemClick += new ItemClickEventHandler(this.bsiAbout_ItemClick);
            // 
            // bsiExit
            // 
            this.bsiExit.Caption = "خروج";
            this.bsiExit.Id = 5;
            this.bsiExit.Name = "bsiExit";
            this.bsiExit.ItemClick += new ItemClickEventHandler(this.bsiExit_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(970, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 684);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(970, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 664);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(970, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 664);
            // 
            // alertControl1
            // 
            this.alertControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.alertControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.alertControl1.AppearanceHotTrackedText.Options.UseTextOptions = true;
            this.alertControl1.AppearanceHotTrackedText.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.alertControl1.AppearanceText.Options.UseTextOptions = true;
            this.alertControl1.AppearanceText.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.alertControl1.FormLocation = AlertFormLocation.TopLeft;
            this.alertControl1.AlertClick += new AlertClickEventHandler(this.alertControl1_AlertClick);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog1";
            this.openFileDialog2.Filter = "Barcode Text Files|*.txt";
            // 
            // FrmChapBravirio
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(970, 684);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.IconOptions.Icon = (Icon)resources.GetObject("FrmChapBravirio.IconOptions.Icon");
            this.KeyPreview = true;
            this.Name = "FrmChapBravirio";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "چاپ بارکد";
            this.WindowState = FormWindowState.Maximized;
            ((ISupportInitialize)this.txtAnbarCode.Properties).EndInit();
            ((ISupportInitialize)this.txtResidCode.Properties).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.txtYearId.Properties).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.cboPrintFormats.Properties).EndInit();
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            ((ISupportInitialize)this.barManager1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
