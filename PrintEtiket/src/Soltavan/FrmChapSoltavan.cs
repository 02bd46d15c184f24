/*
 * A Windows Forms screen that loads barcode rows from SQL Server with Dapper and feeds them into
 * FastReport label templates. The user enters a number, a layer and a density value, and the query
 * result is bound to a DevExpress grid where rows can be filtered or removed. Print, preview and
 * design all rebuild a report from the grid's currently filtered and sorted rows, the product
 * image list and print parameters. The static connection, the loaded row list and the grid view
 * are shared by every handler. The Temp folder is reset before images are exported into it.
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
using PrintEtiket.Model;
using PrintEtiket.Model.Soltavan;
using PrintEtiket.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using FastReport;
using FastReport.Export.Image;
using FastReport.Utils;
using SoftwareLock;

namespace PrintEtiket.Soltavan;

public class FrmChapSoltavan : XtraForm
{
	/// <summary>
	/// Folder under the startup path that receives one JPEG per prepared page.
	/// CheckImageTempDirectory empties and recreates it.
	/// </summary>
	private readonly string _imageStorePath = Application.StartupPath + "\\Temp";

	/// <summary>
	/// Supplies the current Persian year, month, day of month and day of year as report parameters.
	/// </summary>
	private readonly PersianCalendar _pc = new PersianCalendar();

	private List<InfoControl> _infoControlList = new List<InfoControl>();

	/// <summary>
	/// Static, so every instance of this form shares one connection, and each constructor call
	/// replaces it. Dapper opens a closed connection for a query and closes it afterwards.
	/// </summary>
	private static IDbConnection _db;

	private IContainer components;

	private SimpleButton btnLoadData;

	private TextBox txtTagheNo;

	private Label label1;

	private Label label2;

	private Panel panel1;

	private Panel panel2;

	private Label lblCount;

	private MenuStrip menuStrip1;

	private ToolStripMenuItem toolStripMenuItem1;

	private ToolStripMenuItem tsmKalaImage;

	private ToolStripMenuItem tsmCreateNewFormat;

	private ToolStripMenuItem tsmSetting;

	private ToolStripMenuItem tsmAbout;

	private ToolStripMenuItem tsmExit;

	private SimpleButton button1;

	private Label label3;

	private SimpleButton btnPrintFormat;

	private ComboBox cboPrintFormats;

	private DevExpress.XtraGrid.GridControl gridControl1;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

	private SimpleButton btnPreview;

	private SimpleButton btnSearchFormat;

	private TextBox txtTarakomGere;

	private Label label4;

	private ComboBox cboLaye;

	/// <summary>
	/// Builds the connection from Setting.ini and starts loading print formats. Because
	/// RefreshPrintFormats is async void, the combo may fill after the constructor returns. It then
	/// resets the Temp folder and selects the first layer item, which is "R" given the designer's
	/// item list.
	/// </summary>
	public FrmChapSoltavan(bool isTrial, int diffOfDates)
	{
		InitializeComponent();
		GetConnectionString();
		_db = new SqlConnection(GetConnectionString());
		RefreshPrintFormats();
		CheckImageTempDirectory();
		cboLaye.SelectedIndex = 0;
	}

	/// <summary>
	/// Runs again on every drop-down, so formats added in other dialogs appear. It is async void,
	/// so a failure here is not seen by the caller.
	/// </summary>
	private async void RefreshPrintFormats()
	{
		List<PrintFormat> printFormatList = await (await MyDataRepository.Instance).GetPrintFormatsAsync();
		cboPrintFormats.DataSource = printFormatList;
		cboPrintFormats.DisplayMember = "Title";
		cboPrintFormats.ValueMember = "Id";
	}

	/// <summary>
	/// Both the trimmed number and the density must be non-empty. The density is not filtered on;
	/// it is echoed back as the TarakomGere column through a parameter. Only barcodes ending in 11
	/// or 51 are kept, ordered by Bcd: for example "…11" stays and "…21" is dropped. The layer
	/// comes from the combo text.
	/// </summary>
	private void btnLoadData_Click(object sender, EventArgs e)
	{
		if (txtTagheNo.Text.Trim() == "" || txtTarakomGere.Text == "")
		{
			MessageBox.Show("شماره طاقه و تراکم گره را وارد کنید");
			return;
		}
		string sql = "Select IC.TagheNo,IC.Laye,@TarakomGere as TarakomGere,IC.Size_id_,IC.Bcd,IC.Arz,IC.Tool,IC.RowNumb,MC.tp,MC.Shp_N_R,MC.Jens_id_,MC.shna,MC.rz_id_,MC.rh_id_,MC.rl_id_,Rishe_barcode_id_,MC.rz,MC.ShMachin,MC.Shane,SB.Nam,SMB.JensNakh1Z,SMB.JensNakh2Z,SMB.JensNakh1R,SMB.JensNakh2R,CB.nam_en as rz_name_en From [Control].[InfoControl] as IC Inner join [Control].[MajorControl] MC on IC.TagheNo = MC.TagheNo AND IC.Laye = MC.Laye Inner join [Base].[SizeBase] SB on IC.Size_id_ COLLATE SQL_Latin1_General_CP1_CS_AS = SB.id_ COLLATE SQL_Latin1_General_CP1_CS_AS Inner join [Base].[SabetMachinBase] SMB on MC.ShMachin = SMB.ShMachin Inner join [Base].[ColorBase] CB on CB.id_ COLLATE SQL_Latin1_General_CP1_CS_AS = MC.rz_id_ COLLATE SQL_Latin1_General_CP1_CS_AS WHERE IC.TagheNo = @TagheNo And IC.Laye = @Laye AND (IC.Bcd like '%11' Or IC.Bcd like '%51' ) order by IC.Bcd";
		_infoControlList = _db.Query<InfoControl>(sql, new { TarakomGere = txtTarakomGere.Text, TagheNo = txtTagheNo.Text, Laye = cboLaye.Text }).ToList();
		RefreshGrid(_infoControlList);
	}

	/// <summary>
	/// Column settings are applied after binding, because the grid creates its columns from the
	/// data source's fields, and "Bcd" is looked up by field name.
	/// </summary>
	private void RefreshGrid(List<InfoControl> spInfoControlList)
	{
		gridControl1.DataSource = spInfoControlList;
		gridView1.Columns["Bcd"].Width = 150;
		gridView1.Columns["Bcd"].AppearanceCell.BackColor = Color.LightYellow;
	}

	/// <summary>
	/// Reads the Server, DbName, User and Password keys of the Connection section. A value that is
	/// blank after trimming becomes an empty string instead of being decrypted. The result always
	/// uses SQL login credentials, with integrated security off.
	/// </summary>
	private string GetConnectionString()
	{
		MyEncryptor decryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
		string iniName = Application.StartupPath + "\\Setting.ini";
		IniFile ini = new IniFile(iniName);
		string encryptServer = ini.IniReadValue("Connection", "Server");
		string encryptDbName = ini.IniReadValue("Connection", "DbName");
		string encryptUser = ini.IniReadValue("Connection", "User");
		string encryptPass = ini.IniReadValue("Connection", "Password");
		string server = (string.IsNullOrEmpty(encryptServer.Trim()) ? "" : decryptor.Decrypt(encryptServer));
		string dbName = (string.IsNullOrEmpty(encryptDbName.Trim()) ? "" : decryptor.Decrypt(encryptDbName));
		string user = (string.IsNullOrEmpty(encryptUser.Trim()) ? "" : decryptor.Decrypt(encryptUser));
		string pass = (string.IsNullOrEmpty(encryptPass.Trim()) ? "" : decryptor.Decrypt(encryptPass));
		return new SqlConnectionStringBuilder
		{
			DataSource = server,
			InitialCatalog = dbName,
			UserID = user,
			Password = pass,
			IntegratedSecurity = false
		}.ConnectionString;
	}

	private async Task<List<KalaImage>> GetInfoControlImages()
	{
		return await (await MyDataRepository.Instance).GetKalaImagesAsync();
	}

	private void tsmExit_Click(object sender, EventArgs e)
	{
		Application.Exit();
	}

	private void tsmAbout_Click(object sender, EventArgs e)
	{
		new FrmAboutBox().ShowDialog();
	}

	private void tsmSetting_Click(object sender, EventArgs e)
	{
		FrmPassword item = new FrmPassword();
		item.ShowDialog();
	}

	/// <summary>
	/// Flips the selection of every row and then deletes what is selected, so only the rows the
	/// user had selected remain. For example, with 5 rows and 2 selected, 3 are deleted and 2 stay.
	/// </summary>
	private void button1_Click(object sender, EventArgs e)
	{
		for (int i = 0; i < gridView1.RowCount; i++)
		{
			gridView1.InvertRowSelection(i);
		}
		gridView1.DeleteSelectedRows();
	}

	private void tsmCreateNewFormat_Click(object sender, EventArgs e)
	{
		new FrmPrintFormats().ShowDialog();
	}

	private void cboPrintFormats_DropDown(object sender, EventArgs e)
	{
		RefreshPrintFormats();
	}

	/// <summary>
	/// Selects a format by Id. It only takes effect once the combo has been bound with a list that
	/// contains that Id.
	/// </summary>
	public void SetRepFormat(PrintFormat printFormat)
	{
		cboPrintFormats.SelectedValue = printFormat.Id;
	}

	/// <summary>
	/// Opens the designer only when Ctrl alone is held, because the check is an exact match:
	/// Ctrl+Shift falls through to normal printing.
	/// </summary>
	private void btnPrintFormat_Click(object sender, EventArgs e)
	{
		if (cboPrintFormats.SelectedIndex >= 0)
		{
			if (!(cboPrintFormats.SelectedItem is PrintFormat printFormat))
			{
				return;
			}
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
			MessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
		}
	}

	/// <summary>
	/// Uses Reports\&lt;ReportFileName&gt;.frx. It stops if the grid has no filtered rows or the
	/// file is missing. Data is registered under the two table names the template must use. The
	/// date parts and the three inputs go in as parameters, BgImageByte fills Picture1, and band
	/// Data1 is pointed at the barcode table.
	/// </summary>
	private async void LoadUserReport(PrintFormat printFormat)
	{
		string repPath = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
		if (GetFilteredData().Count < 1)
		{
			MessageBox.Show("بارکدی برای چاپ وجود ندارد");
			return;
		}
		using Report report = new Report();
		DataBand db = report.FindObject("Data1") as DataBand;
		if (!File.Exists(repPath))
		{
			MessageBox.Show("فایل گزارش یافت نشد");
			return;
		}
		report.Load(repPath);
		report.RegisterData(GetFilteredData(), "جدول بارکد");
		report.RegisterData(await GetInfoControlImages(), "جدول عکس محصولات");
		report.GetDataSource("جدول بارکد").Enabled = true;
		report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
		report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
		report.SetParameterValue("TagheNo", txtTagheNo.Text);
		report.SetParameterValue("TarakomGere", txtTarakomGere.Text);
		report.SetParameterValue("Laye", cboLaye.Text);
		using PictureObject picture = report.FindObject("Picture1") as PictureObject;
		picture?.SetImageData(printFormat.BgImageByte);
		if (db != null)
		{
			db.DataSource = report.GetDataSource("جدول بارکد");
		}
		// PrintType picks the output: a viewer limited to Print and Close, or JPEG pages shown in
		// FrmPrintImage.
		if (printFormat.PrintType == PrintType.PreViewAndPrint)
		{
			Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;
			report.Show();
		}
		if (printFormat.PrintType == PrintType.WindowsImageView)
		{
			report.Prepare();
			// Clearing the folder first stops pages left by an earlier, longer run from appearing
			// with the new ones.
			CheckImageTempDirectory();
			// FastReport pages are 1-based, so file i holds page i+1. Three pages give 0.jpg,
			// 1.jpg and 2.jpg at 200 dpi and full JPEG quality.
			for (int i = 0; i < report.PreparedPages.Count; i++)
			{
				string fileName = string.Format(_imageStorePath + "\\{0}.jpg", i);
				report.Export(new ImageExport
				{
					ImageFormat = ImageExportFormat.Jpeg,
					PageRange = PageRange.Current,
					CurPage = i + 1,
					Resolution = 200,
					JpegQuality = 100
				}, fileName);
			}
			Thread.Sleep(1000);
			using FrmPrintImage frm = new FrmPrintImage();
			frm.ShowDialog();
		}
	}

	/// <summary>
	/// Same setup as LoadUserReport, but it always prepares the report and opens a viewer with only
	/// Close. A Prepare exception is shown as a message, and the viewer still opens afterwards.
	/// </summary>
	private async void PreviewUserReport(PrintFormat printFormat)
	{
		string repPath = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
		if (GetFilteredData().Count < 1)
		{
			MessageBox.Show("بارکدی برای نمایش وجود ندارد");
			return;
		}
		using Report report = new Report();
		DataBand db = report.FindObject("Data1") as DataBand;
		if (!File.Exists(repPath))
		{
			MessageBox.Show("فایل گزارش یافت نشد");
			return;
		}
		report.Load(repPath);
		report.RegisterData(GetFilteredData(), "جدول بارکد");
		report.RegisterData(await GetInfoControlImages(), "جدول عکس محصولات");
		report.GetDataSource("جدول بارکد").Enabled = true;
		report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
		report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
		report.SetParameterValue("TagheNo", txtTagheNo.Text);
		report.SetParameterValue("TarakomGere", txtTarakomGere.Text);
		report.SetParameterValue("Laye", cboLaye.Text);
		using PictureObject picture = report.FindObject("Picture1") as PictureObject;
		picture?.SetImageData(printFormat.BgImageByte);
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
			MessageBox.Show(ex.Message);
		}
		Config.PreviewSettings.Buttons = PreviewButtons.Close;
		report.ShowPrepared();
	}

	/// <summary>
	/// Has no empty-data check, so a template can be edited even when the grid holds no rows.
	/// </summary>
	private async void DesignUserReport(PrintFormat printFormat)
	{
		string repPath = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
		using Report report = new Report();
		DataBand db = report.FindObject("Data1") as DataBand;
		if (!File.Exists(repPath))
		{
			MessageBox.Show("فایل گزارش یافت نشد");
			return;
		}
		report.Load(repPath);
		report.RegisterData(GetFilteredData(), "جدول بارکد");
		report.RegisterData(await GetInfoControlImages(), "جدول عکس محصولات");
		report.GetDataSource("جدول بارکد").Enabled = true;
		report.SetParameterValue("PersianYear", _pc.GetYear(DateTime.Now));
		report.SetParameterValue("PersianMonth", _pc.GetMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfMonth", _pc.GetDayOfMonth(DateTime.Now));
		report.SetParameterValue("PersianDayOfYear", _pc.GetDayOfYear(DateTime.Now));
		report.SetParameterValue("TagheNo", txtTagheNo.Text);
		report.SetParameterValue("TarakomGere", txtTarakomGere.Text);
		report.SetParameterValue("Laye", cboLaye.Text);
		using PictureObject picture = report.FindObject("Picture1") as PictureObject;
		picture?.SetImageData(printFormat.BgImageByte);
		if (db != null)
		{
			db.DataSource = report.GetDataSource("جدول بارکد");
		}
		report.Design();
	}

	/// <summary>
	/// Deletes the folder recursively, with all exported images, and recreates it. It pauses 300 ms
	/// after deleting and 100 ms after creating.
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
	/// Takes rows in the grid's current filter and sort order, including the auto filter row, so
	/// reports follow what is on screen. OfType drops any entries that are not InfoControl.
	/// </summary>
	private List<InfoControl> GetFilteredData()
	{
		return gridView1.DataController.GetAllFilteredAndSortedRows().OfType<InfoControl>().ToList();
	}

	private void btnPreview_Click(object sender, EventArgs e)
	{
		if (cboPrintFormats.SelectedIndex >= 0)
		{
			if (!(cboPrintFormats.SelectedItem is PrintFormat printFormat))
			{
				return;
			}
			PreviewUserReport(printFormat);
		}
		else
		{
			MessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
		}
	}

	/// <summary>
	/// Fires whenever loading, filtering or deleting changes the visible row count.
	/// </summary>
	private void gridView1_RowCountChanged(object sender, EventArgs e)
	{
		lblCount.Text = $"تعداد : {GetFilteredData()?.Count}";
	}

	/// <summary>
	/// Reloads the format list before the search dialog opens, so the combo is current when
	/// SetRepFormat is used.
	/// </summary>
	private void btnSearchFormat_Click(object sender, EventArgs e)
	{
		RefreshPrintFormats();
		new FrmSearchPrintFormats().ShowDialog();
	}

	/// <summary>
	/// Enter moves focus like Tab. This works for every control because KeyPreview is set to true
	/// in InitializeComponent.
	/// </summary>
	private void FrmChapSoltavan_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send("{Tab}");
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout: the layer combo offers only R and Z. The grid is read-only, allows multi-select and
	/// shows an auto filter row. RowCountChanged and all button and menu handlers are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintEtiket.Soltavan.FrmChapSoltavan));
		this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
		this.txtTagheNo = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.txtTarakomGere = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.lblCount = new System.Windows.Forms.Label();
		this.cboLaye = new System.Windows.Forms.ComboBox();
		this.panel2 = new System.Windows.Forms.Panel();
		this.btnSearchFormat = new DevExpress.XtraEditors.SimpleButton();
		this.label3 = new System.Windows.Forms.Label();
		this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
		this.btnPrintFormat = new DevExpress.XtraEditors.SimpleButton();
		this.cboPrintFormats = new System.Windows.Forms.ComboBox();
		this.button1 = new DevExpress.XtraEditors.SimpleButton();
		this.menuStrip1 = new System.Windows.Forms.MenuStrip();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmKalaImage = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmCreateNewFormat = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmSetting = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
		this.gridControl1 = new DevExpress.XtraGrid.GridControl();
		this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.menuStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
		base.SuspendLayout();
		this.btnLoadData.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.btnLoadData.Image = (System.Drawing.Image)resources.GetObject("btnLoadData.Image");
		this.btnLoadData.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		this.btnLoadData.Location = new System.Drawing.Point(229, 8);
		this.btnLoadData.Name = "btnLoadData";
		this.btnLoadData.Size = new System.Drawing.Size(102, 39);
		this.btnLoadData.TabIndex = 3;
		this.btnLoadData.Text = "  نمایش";
		this.btnLoadData.Click += new System.EventHandler(btnLoadData_Click);
		this.txtTagheNo.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.txtTagheNo.Location = new System.Drawing.Point(658, 15);
		this.txtTagheNo.MaxLength = 10;
		this.txtTagheNo.Name = "txtTagheNo";
		this.txtTagheNo.Size = new System.Drawing.Size(109, 21);
		this.txtTagheNo.TabIndex = 0;
		this.txtTagheNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(773, 19);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(68, 13);
		this.label1.TabIndex = 7;
		this.label1.Text = "شماره طاقه :";
		this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(613, 18);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(30, 13);
		this.label2.TabIndex = 8;
		this.label2.Text = "لایه :";
		this.panel1.Controls.Add(this.txtTarakomGere);
		this.panel1.Controls.Add(this.label4);
		this.panel1.Controls.Add(this.lblCount);
		this.panel1.Controls.Add(this.btnLoadData);
		this.panel1.Controls.Add(this.label2);
		this.panel1.Controls.Add(this.txtTagheNo);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Controls.Add(this.cboLaye);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel1.Location = new System.Drawing.Point(0, 24);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(849, 54);
		this.panel1.TabIndex = 0;
		this.txtTarakomGere.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.txtTarakomGere.Location = new System.Drawing.Point(350, 15);
		this.txtTarakomGere.MaxLength = 10;
		this.txtTarakomGere.Name = "txtTarakomGere";
		this.txtTarakomGere.Size = new System.Drawing.Size(103, 21);
		this.txtTarakomGere.TabIndex = 2;
		this.txtTarakomGere.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(459, 18);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(59, 13);
		this.label4.TabIndex = 23;
		this.label4.Text = "تراکم گره : ";
		this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.lblCount.Font = new System.Drawing.Font("Tahoma", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
		this.lblCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.lblCount.Location = new System.Drawing.Point(12, 8);
		this.lblCount.Name = "lblCount";
		this.lblCount.Size = new System.Drawing.Size(198, 38);
		this.lblCount.TabIndex = 9;
		this.lblCount.Text = "تعداد : 0";
		this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.cboLaye.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.cboLaye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboLaye.FormattingEnabled = true;
		this.cboLaye.Items.AddRange(new object[2] { "R", "Z" });
		this.cboLaye.Location = new System.Drawing.Point(535, 15);
		this.cboLaye.Name = "cboLaye";
		this.cboLaye.Size = new System.Drawing.Size(73, 21);
		this.cboLaye.TabIndex = 24;
		this.panel2.Controls.Add(this.btnSearchFormat);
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
		this.btnSearchFormat.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.btnSearchFormat.Image = (System.Drawing.Image)resources.GetObject("btnSearchFormat.Image");
		this.btnSearchFormat.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		this.btnSearchFormat.Location = new System.Drawing.Point(524, 26);
		this.btnSearchFormat.Name = "btnSearchFormat";
		this.btnSearchFormat.Size = new System.Drawing.Size(25, 24);
		this.btnSearchFormat.TabIndex = 15;
		this.btnSearchFormat.Click += new System.EventHandler(btnSearchFormat_Click);
		this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(786, 31);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(38, 13);
		this.label3.TabIndex = 14;
		this.label3.Text = "قالب : ";
		this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.btnPreview.Image = (System.Drawing.Image)resources.GetObject("btnPreview.Image");
		this.btnPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		this.btnPreview.Location = new System.Drawing.Point(243, 15);
		this.btnPreview.Name = "btnPreview";
		this.btnPreview.Size = new System.Drawing.Size(131, 45);
		this.btnPreview.TabIndex = 13;
		this.btnPreview.Text = "پیش نمایش";
		this.btnPreview.Click += new System.EventHandler(btnPreview_Click);
		this.btnPrintFormat.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.btnPrintFormat.Image = (System.Drawing.Image)resources.GetObject("btnPrintFormat.Image");
		this.btnPrintFormat.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		this.btnPrintFormat.Location = new System.Drawing.Point(380, 15);
		this.btnPrintFormat.Name = "btnPrintFormat";
		this.btnPrintFormat.Size = new System.Drawing.Size(131, 45);
		this.btnPrintFormat.TabIndex = 13;
		this.btnPrintFormat.Text = "چاپ";
		this.btnPrintFormat.Click += new System.EventHandler(btnPrintFormat_Click);
		this.cboPrintFormats.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
		this.cboPrintFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboPrintFormats.FormattingEnabled = true;
		this.cboPrintFormats.Location = new System.Drawing.Point(549, 28);
		this.cboPrintFormats.Name = "cboPrintFormats";
		this.cboPrintFormats.Size = new System.Drawing.Size(231, 21);
		this.cboPrintFormats.TabIndex = 12;
		this.cboPrintFormats.DropDown += new System.EventHandler(cboPrintFormats_DropDown);
		this.button1.Image = (System.Drawing.Image)resources.GetObject("button1.Image");
		this.button1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
		this.button1.Location = new System.Drawing.Point(6, 3);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(94, 34);
		this.button1.TabIndex = 6;
		this.button1.Text = "فیلتر انتخابی";
		this.button1.Click += new System.EventHandler(button1_Click);
		this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.toolStripMenuItem1, this.tsmSetting, this.tsmAbout, this.tsmExit });
		this.menuStrip1.Location = new System.Drawing.Point(0, 0);
		this.menuStrip1.Name = "menuStrip1";
		this.menuStrip1.Size = new System.Drawing.Size(849, 24);
		this.menuStrip1.TabIndex = 12;
		this.menuStrip1.Text = "menuStrip1";
		this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.tsmKalaImage, this.tsmCreateNewFormat });
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Size = new System.Drawing.Size(80, 20);
		this.toolStripMenuItem1.Text = "اطلاعات پایه";
		this.tsmKalaImage.Name = "tsmKalaImage";
		this.tsmKalaImage.Size = new System.Drawing.Size(185, 22);
		this.tsmKalaImage.Text = "تصویر محصولات";
		this.tsmCreateNewFormat.Name = "tsmCreateNewFormat";
		this.tsmCreateNewFormat.Size = new System.Drawing.Size(185, 22);
		this.tsmCreateNewFormat.Text = "ساخت قالب چاپی جدید";
		this.tsmCreateNewFormat.Click += new System.EventHandler(tsmCreateNewFormat_Click);
		this.tsmSetting.Name = "tsmSetting";
		this.tsmSetting.Size = new System.Drawing.Size(62, 20);
		this.tsmSetting.Text = "تنظیمات";
		this.tsmSetting.Click += new System.EventHandler(tsmSetting_Click);
		this.tsmAbout.Name = "tsmAbout";
		this.tsmAbout.Size = new System.Drawing.Size(47, 20);
		this.tsmAbout.Text = "درباره";
		this.tsmAbout.Click += new System.EventHandler(tsmAbout_Click);
		this.tsmExit.Name = "tsmExit";
		this.tsmExit.Size = new System.Drawing.Size(44, 20);
		this.tsmExit.Text = "خروج";
		this.tsmExit.Click += new System.EventHandler(tsmExit_Click);
		this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl1.Location = new System.Drawing.Point(0, 78);
		this.gridControl1.MainView = this.gridView1;
		this.gridControl1.Name = "gridControl1";
		this.gridControl1.Size = new System.Drawing.Size(849, 532);
		this.gridControl1.TabIndex = 15;
		this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.gridView1 });
		this.gridView1.GridControl = this.gridControl1;
		this.gridView1.Name = "gridView1";
		this.gridView1.OptionsBehavior.Editable = false;
		this.gridView1.OptionsSelection.MultiSelect = true;
		this.gridView1.OptionsView.ColumnAutoWidth = false;
		this.gridView1.OptionsView.ShowAutoFilterRow = true;
		this.gridView1.OptionsView.ShowGroupPanel = false;
		this.gridView1.RowCountChanged += new System.EventHandler(gridView1_RowCountChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(849, 684);
		base.Controls.Add(this.gridControl1);
		base.Controls.Add(this.panel2);
		base.Controls.Add(this.panel1);
		base.Controls.Add(this.menuStrip1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.KeyPreview = true;
		base.MainMenuStrip = this.menuStrip1;
		base.Name = "FrmChapSoltavan";
		this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "چاپ بارکد";
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(FrmChapSoltavan_KeyDown);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.panel2.ResumeLayout(false);
		this.panel2.PerformLayout();
		this.menuStrip1.ResumeLayout(false);
		this.menuStrip1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
