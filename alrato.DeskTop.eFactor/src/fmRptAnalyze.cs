/*
 * Builds a pivot-grid report of invoice lines and reloads it on demand. A refresh shows a splash
 * and empties the typed table. It then passes the two masked date boxes as parameters to the
 * "RptAnalyze" procedure through the cRpt object and fills the table again. The grid reads that
 * table through the bs binding source, so it shows each refresh without rebinding. Changing the
 * season combo forces a refresh, and closing it refreshes only when the inherited bChangeRangeDate
 * flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.Global;
using alrato.DeskTop.WindowsControls;
using alrato.DeskTop.DataLayer;
namespace alrato.DeskTop.eFactor
{
    public class fmRptAnalyze : alrato.DeskTop.eFactor.BaseForm.fmBaseReport
    {
        /// <summary>
        /// Data access object tied to one procedure for the form's lifetime; each refresh
        /// overwrites both date parameters before filling.
        /// </summary>
        cRpt obData;



        /// <summary>
        /// Typed dataset whose table dt is the grid's data through bs; it must stay the same
        /// instance, since bs is bound to it once in InitializeComponent.
        /// </summary>
        DataSets.dsRptAnalyze dsRpt;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField11;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField12;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField13;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField14;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField21;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField22;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField23;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField24;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField16;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField17;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField18;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField19;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField20;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField25;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField26;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField27;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField29;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField30;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField31;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField32;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField33;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField34;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField39;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField40;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField41;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField43;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField44;
        private System.ComponentModel.IContainer components = null;

        public fmRptAnalyze()
        {
            InitializeComponent();
            // The procedure name has to be set before any FillData call, including the one the
            // next line can trigger.
            this.obData = new cRpt();
            this.obData.ActiveProcedure = "RptAnalyze";
            // Runs after InitializeComponent has wired SelectedIndexChanged, so if this changes
            // the index it loads data while the form is being built.
            this.cBoxSeason.SelectedIndex = 4;
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");
            // Without clearing, FillData would add the new range's rows to those of the last one.
            this.dsRpt.dt.Clear();
            // The text comes from a "9999/99/99" mask that ignores blanks, so a partly typed date
            // reaches the converter as is.
            this.obData.SetParam("@iDateMin", alrato.Global.cFunctions.ConvertsDateToiDate(this.EditDateMin.Text));
            this.obData.SetParam("@iDateMax", alrato.Global.cFunctions.ConvertsDateToiDate(this.EditDateMax.Text));
            this.obData.FillData(this.dsRpt.dt);
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }
        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes null args; the refresh handler reads neither sender nor args.
            this.btnRefresh_Click(btnRefresh, null);
        }
        private void cBoxSeason_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (this.bChangeRangeDate) this.btnRefresh.PerformClick();
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only the fields from pivotGridField16 onward are added to the grid. Customer and item
        /// names are rows, iYearMon is the column, and Tax and NetPrice are data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmRptAnalyze));
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding3 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding4 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding5 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding6 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding7 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding8 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding9 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding10 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding11 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding12 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding13 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding14 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding15 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding16 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding17 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding18 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding19 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding20 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding21 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding22 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding23 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding24 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding25 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding26 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding27 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding28 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding29 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding30 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding31 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding32 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding33 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding34 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding35 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding36 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding37 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            DevExpress.XtraPivotGrid.DataSourceColumnBinding dataSourceColumnBinding38 = new DevExpress.XtraPivotGrid.DataSourceColumnBinding();
            this.dsRpt = new DataSets.dsRptAnalyze();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField7 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField8 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField9 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField10 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField11 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField12 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField13 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField14 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField21 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField22 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField23 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField24 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField16 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField17 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField18 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField19 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField20 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField25 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField26 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField27 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField29 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField30 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField31 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField32 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField33 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField34 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField39 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField40 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField41 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField43 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField44 = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRpt)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(908, 31);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefresh.ImageOptions.SvgImage")));
            this.btnRefresh.Size = new System.Drawing.Size(636, 24);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // EditDateMax
            // 
            this.EditDateMax.Location = new System.Drawing.Point(636, 3);
            this.EditDateMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EditDateMax.Properties.Appearance.Options.UseFont = true;
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMax.Size = new System.Drawing.Size(83, 24);
            // 
            // EditDateMin
            // 
            this.EditDateMin.Location = new System.Drawing.Point(719, 3);
            this.EditDateMin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EditDateMin.Properties.Appearance.Options.UseFont = true;
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMin.Size = new System.Drawing.Size(77, 24);
            // 
            // GridViewData
            // 
            this.GridViewData.DataSource = this.bs;
            this.GridViewData.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField16,
            this.pivotGridField17,
            this.pivotGridField18,
            this.pivotGridField19,
            this.pivotGridField20,
            this.pivotGridField25,
            this.pivotGridField26,
            this.pivotGridField27,
            this.pivotGridField29,
            this.pivotGridField30,
            this.pivotGridField31,
            this.pivotGridField32,
            this.pivotGridField33,
            this.pivotGridField34,
            this.pivotGridField39,
            this.pivotGridField40,
            this.pivotGridField41,
            this.pivotGridField43,
            this.pivotGridField44});
            this.GridViewData.OptionsCustomization.AllowFilterInCustomizationForm = true;
            this.GridViewData.OptionsData.AutoExpandGroups = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsData.DataProcessingEngine = DevExpress.XtraPivotGrid.PivotDataProcessingEngine.Optimized;
            this.GridViewData.OptionsDataField.RowHeaderWidth = 86;
            this.GridViewData.OptionsMenu.EnableFormatRulesMenu = true;
            this.GridViewData.OptionsPrint.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.GridViewData.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.GridViewData.OptionsView.RowTreeOffset = 17;
            this.GridViewData.OptionsView.RowTreeWidth = 86;
            this.GridViewData.Size = new System.Drawing.Size(908, 382);
            // 
            // bs
            // 
            this.bs.DataMember = "dt";
            this.bs.DataSource = this.dsRpt;
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExcel.ImageOptions.SvgImage")));
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Location = new System.Drawing.Point(796, 3);
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // dsRpt
            // 
            this.dsRpt.DataSetName = "dsRptAnalyze";
            this.dsRpt.Namespace = "http://tempuri.org/dsRptAnalyze.xsd";
            this.dsRpt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.AreaIndex = 0;
            this.pivotGridField3.Caption = "نوع مشتری";
            dataSourceColumnBinding3.ColumnName = "sNameTypeCustomer";
            this.pivotGridField3.DataBinding = dataSourceColumnBinding3;
            this.pivotGridField3.Name = "pivotGridField3";
            // 
            // pivotGridField4
            // 
            this.pivotGridField4.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField4.AreaIndex = 0;
            this.pivotGridField4.Caption = "نام مشتری";
            dataSourceColumnBinding4.ColumnName = "sNameCustomer";
            this.pivotGridField4.DataBinding = dataSourceColumnBinding4;
            this.pivotGridField4.Name = "pivotGridField4";
            this.pivotGridField4.Width = 300;
            // 
            // pivotGridField5
            // 
            this.pivotGridField5.AreaIndex = 1;
            this.pivotGridField5.Caption = "شماره فاکتور";
            dataSourceColumnBinding5.ColumnName = "sNumber";
            this.pivotGridField5.DataBinding = dataSourceColumnBinding5;
            this.pivotGridField5.Name = "pivotGridField5";
            // 
            // pivotGridField6
            // 
            this.pivotGridField6.AreaIndex = 2;
            this.pivotGridField6.Caption = "تاریخ";
            this.pivotGridField6.CellFormat.FormatString = "iDate";
            this.pivotGridField6.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding6.ColumnName = "iDate";
            this.pivotGridField6.DataBinding = dataSourceColumnBinding6;
            this.pivotGridField6.Name = "pivotGridField6";
            // 
            // pivotGridField7
            // 
            this.pivotGridField7.AreaIndex = 3;
            this.pivotGridField7.Caption = "نوع";
            dataSourceColumnBinding7.ColumnName = "sType";
            this.pivotGridField7.DataBinding = dataSourceColumnBinding7;
            this.pivotGridField7.Name = "pivotGridField7";
            // 
            // pivotGridField8
            // 
            this.pivotGridField8.AreaIndex = 4;
            this.pivotGridField8.Caption = "پرداخت نقدی";
            dataSourceColumnBinding8.ColumnName = "CashPayment";
            this.pivotGridField8.DataBinding = dataSourceColumnBinding8;
            this.pivotGridField8.Name = "pivotGridField8";
            // 
            // pivotGridField9
            // 
            this.pivotGridField9.AreaIndex = 5;
            this.pivotGridField9.Caption = "الگو";
            dataSourceColumnBinding9.ColumnName = "inty";
            this.pivotGridField9.DataBinding = dataSourceColumnBinding9;
            this.pivotGridField9.Name = "pivotGridField9";
            // 
            // pivotGridField10
            // 
            this.pivotGridField10.AreaIndex = 6;
            this.pivotGridField10.Caption = "مقدار";
            dataSourceColumnBinding10.ColumnName = "Few";
            this.pivotGridField10.DataBinding = dataSourceColumnBinding10;
            this.pivotGridField10.Name = "pivotGridField10";
            // 
            // pivotGridField11
            // 
            this.pivotGridField11.AreaIndex = 7;
            this.pivotGridField11.Caption = "نرخ";
            dataSourceColumnBinding11.ColumnName = "UnitPrice";
            this.pivotGridField11.DataBinding = dataSourceColumnBinding11;
            this.pivotGridField11.Name = "pivotGridField11";
            // 
            // pivotGridField12
            // 
            this.pivotGridField12.AreaIndex = 14;
            this.pivotGridField12.Caption = "مبلغ";
            dataSourceColumnBinding12.ColumnName = "TotalPrice";
            this.pivotGridField12.DataBinding = dataSourceColumnBinding12;
            this.pivotGridField12.Name = "pivotGridField12";
            // 
            // pivotGridField13
            // 
            this.pivotGridField13.AreaIndex = 8;
            this.pivotGridField13.Caption = "تخفیف";
            dataSourceColumnBinding13.ColumnName = "FractPrice";
            this.pivotGridField13.DataBinding = dataSourceColumnBinding13;
            this.pivotGridField13.Name = "pivotGridField13";
            // 
            // pivotGridField14
            // 
            this.pivotGridField14.AreaIndex = 9;
            this.pivotGridField14.Caption = "مالیات";
            dataSourceColumnBinding14.ColumnName = "Tax";
            this.pivotGridField14.DataBinding = dataSourceColumnBinding14;
            this.pivotGridField14.Name = "pivotGridField14";
            // 
            // pivotGridField21
            // 
            this.pivotGridField21.AreaIndex = 10;
            this.pivotGridField21.Caption = "وزن";
            dataSourceColumnBinding15.ColumnName = "nw";
            this.pivotGridField21.DataBinding = dataSourceColumnBinding15;
            this.pivotGridField21.Name = "pivotGridField21";
            // 
            // pivotGridField22
            // 
            this.pivotGridField22.AreaIndex = 11;
            this.pivotGridField22.Caption = "کد سامانه";
            dataSourceColumnBinding16.ColumnName = "sCodeGlobalEntity";
            this.pivotGridField22.DataBinding = dataSourceColumnBinding16;
            this.pivotGridField22.Name = "pivotGridField22";
            // 
            // pivotGridField23
            // 
            this.pivotGridField23.AreaIndex = 12;
            this.pivotGridField23.Caption = "کد داخلی";
            dataSourceColumnBinding17.ColumnName = "sCodeEntity";
            this.pivotGridField23.DataBinding = dataSourceColumnBinding17;
            this.pivotGridField23.Name = "pivotGridField23";
            // 
            // pivotGridField24
            // 
            this.pivotGridField24.AreaIndex = 13;
            this.pivotGridField24.Caption = "عنوان کالا";
            dataSourceColumnBinding18.ColumnName = "sNameEntity";
            this.pivotGridField24.DataBinding = dataSourceColumnBinding18;
            this.pivotGridField24.Name = "pivotGridField24";
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField1.AreaIndex = 0;
            this.pivotGridField1.Caption = "مبلغ خالص";
            dataSourceColumnBinding19.ColumnName = "NetPrice";
            this.pivotGridField1.DataBinding = dataSourceColumnBinding19;
            this.pivotGridField1.Name = "pivotGridField1";
            this.pivotGridField1.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField1.Width = 200;
            // 
            // pivotGridField16
            // 
            this.pivotGridField16.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField16.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField16.AreaIndex = 6;
            this.pivotGridField16.Caption = "نوع مشتری";
            dataSourceColumnBinding20.ColumnName = "sNameTypeCustomer";
            this.pivotGridField16.DataBinding = dataSourceColumnBinding20;
            this.pivotGridField16.MinWidth = 23;
            this.pivotGridField16.Name = "pivotGridField16";
            this.pivotGridField16.Width = 117;
            // 
            // pivotGridField17
            // 
            this.pivotGridField17.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField17.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField17.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField17.AreaIndex = 0;
            this.pivotGridField17.Caption = "نام مشتری";
            dataSourceColumnBinding21.ColumnName = "sNameCustomer";
            this.pivotGridField17.DataBinding = dataSourceColumnBinding21;
            this.pivotGridField17.MinWidth = 23;
            this.pivotGridField17.Name = "pivotGridField17";
            this.pivotGridField17.Width = 248;
            // 
            // pivotGridField18
            // 
            this.pivotGridField18.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField18.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField18.AreaIndex = 0;
            this.pivotGridField18.Caption = "شماره فاکتور";
            dataSourceColumnBinding22.ColumnName = "sNumber";
            this.pivotGridField18.DataBinding = dataSourceColumnBinding22;
            this.pivotGridField18.MinWidth = 23;
            this.pivotGridField18.Name = "pivotGridField18";
            this.pivotGridField18.Width = 117;
            // 
            // pivotGridField19
            // 
            this.pivotGridField19.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField19.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField19.AreaIndex = 1;
            this.pivotGridField19.Caption = "تاریخ فاکتور";
            this.pivotGridField19.CellFormat.FormatString = "iDate";
            this.pivotGridField19.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding23.ColumnName = "iDate";
            this.pivotGridField19.DataBinding = dataSourceColumnBinding23;
            this.pivotGridField19.MinWidth = 23;
            this.pivotGridField19.Name = "pivotGridField19";
            this.pivotGridField19.Width = 117;
            // 
            // pivotGridField20
            // 
            this.pivotGridField20.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField20.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField20.AreaIndex = 3;
            this.pivotGridField20.Caption = "نوع فاکتور";
            dataSourceColumnBinding24.ColumnName = "sType";
            this.pivotGridField20.DataBinding = dataSourceColumnBinding24;
            this.pivotGridField20.MinWidth = 23;
            this.pivotGridField20.Name = "pivotGridField20";
            this.pivotGridField20.Width = 117;
            // 
            // pivotGridField25
            // 
            this.pivotGridField25.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField25.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField25.AreaIndex = 5;
            this.pivotGridField25.Caption = "مبلغ نقدی کل فاکتور";
            this.pivotGridField25.GrandTotalCellFormat.FormatString = "#,#";
            this.pivotGridField25.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding25.ColumnName = "CashPayment";
            this.pivotGridField25.DataBinding = dataSourceColumnBinding25;
            this.pivotGridField25.MinWidth = 23;
            this.pivotGridField25.Name = "pivotGridField25";
            this.pivotGridField25.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField25.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField25.Width = 117;
            // 
            // pivotGridField26
            // 
            this.pivotGridField26.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField26.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField26.AreaIndex = 4;
            this.pivotGridField26.Caption = "نوع الگوی فروش";
            dataSourceColumnBinding26.ColumnName = "inty";
            this.pivotGridField26.DataBinding = dataSourceColumnBinding26;
            this.pivotGridField26.MinWidth = 23;
            this.pivotGridField26.Name = "pivotGridField26";
            this.pivotGridField26.Width = 117;
            // 
            // pivotGridField27
            // 
            this.pivotGridField27.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField27.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField27.AreaIndex = 9;
            this.pivotGridField27.Caption = "مقدار";
            this.pivotGridField27.CellFormat.FormatString = "#,#";
            this.pivotGridField27.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding27.ColumnName = "Few";
            this.pivotGridField27.DataBinding = dataSourceColumnBinding27;
            this.pivotGridField27.MinWidth = 23;
            this.pivotGridField27.Name = "pivotGridField27";
            this.pivotGridField27.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField27.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField27.Width = 117;
            // 
            // pivotGridField29
            // 
            this.pivotGridField29.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField29.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField29.AreaIndex = 10;
            this.pivotGridField29.Caption = "مبلغ کل";
            this.pivotGridField29.CellFormat.FormatString = "#,#";
            this.pivotGridField29.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding28.ColumnName = "TotalPrice";
            this.pivotGridField29.DataBinding = dataSourceColumnBinding28;
            this.pivotGridField29.MinWidth = 23;
            this.pivotGridField29.Name = "pivotGridField29";
            this.pivotGridField29.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField29.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField29.Width = 117;
            // 
            // pivotGridField30
            // 
            this.pivotGridField30.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField30.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField30.AreaIndex = 11;
            this.pivotGridField30.Caption = "مبلغ تخفیف";
            this.pivotGridField30.CellFormat.FormatString = "#,#";
            this.pivotGridField30.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding29.ColumnName = "FractPrice";
            this.pivotGridField30.DataBinding = dataSourceColumnBinding29;
            this.pivotGridField30.MinWidth = 23;
            this.pivotGridField30.Name = "pivotGridField30";
            this.pivotGridField30.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField30.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField30.Width = 117;
            // 
            // pivotGridField31
            // 
            this.pivotGridField31.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField31.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField31.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField31.AreaIndex = 0;
            this.pivotGridField31.Caption = "مبلغ مالیات";
            this.pivotGridField31.CellFormat.FormatString = "#,#";
            this.pivotGridField31.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding30.ColumnName = "Tax";
            this.pivotGridField31.DataBinding = dataSourceColumnBinding30;
            this.pivotGridField31.MinWidth = 23;
            this.pivotGridField31.Name = "pivotGridField31";
            this.pivotGridField31.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField31.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField31.Width = 127;
            // 
            // pivotGridField32
            // 
            this.pivotGridField32.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField32.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField32.AreaIndex = 12;
            this.pivotGridField32.Caption = "سایر اضافات";
            this.pivotGridField32.CellFormat.FormatString = "#,#";
            this.pivotGridField32.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding31.ColumnName = "LegalInc";
            this.pivotGridField32.DataBinding = dataSourceColumnBinding31;
            this.pivotGridField32.MinWidth = 23;
            this.pivotGridField32.Name = "pivotGridField32";
            this.pivotGridField32.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField32.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField32.Width = 117;
            // 
            // pivotGridField33
            // 
            this.pivotGridField33.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField33.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField33.AreaIndex = 13;
            this.pivotGridField33.Caption = "سایر کسور";
            dataSourceColumnBinding32.ColumnName = "LegalDec";
            this.pivotGridField33.DataBinding = dataSourceColumnBinding32;
            this.pivotGridField33.GrandTotalCellFormat.FormatString = "#,#";
            this.pivotGridField33.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField33.MinWidth = 23;
            this.pivotGridField33.Name = "pivotGridField33";
            this.pivotGridField33.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField33.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField33.Width = 117;
            // 
            // pivotGridField34
            // 
            this.pivotGridField34.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField34.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField34.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField34.AreaIndex = 1;
            this.pivotGridField34.Caption = "مبلغ خالص";
            this.pivotGridField34.CellFormat.FormatString = "#,#";
            this.pivotGridField34.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding33.ColumnName = "NetPrice";
            this.pivotGridField34.DataBinding = dataSourceColumnBinding33;
            this.pivotGridField34.MinWidth = 23;
            this.pivotGridField34.Name = "pivotGridField34";
            this.pivotGridField34.TotalCellFormat.FormatString = "#,#";
            this.pivotGridField34.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pivotGridField34.Width = 117;
            // 
            // pivotGridField39
            // 
            this.pivotGridField39.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField39.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField39.AreaIndex = 8;
            this.pivotGridField39.Caption = "کد کالا صمت";
            dataSourceColumnBinding34.ColumnName = "sCodeGlobalEntity";
            this.pivotGridField39.DataBinding = dataSourceColumnBinding34;
            this.pivotGridField39.MinWidth = 23;
            this.pivotGridField39.Name = "pivotGridField39";
            this.pivotGridField39.Width = 117;
            // 
            // pivotGridField40
            // 
            this.pivotGridField40.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField40.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField40.AreaIndex = 7;
            this.pivotGridField40.Caption = "کد داخلی کالا";
            dataSourceColumnBinding35.ColumnName = "sCodeEntity";
            this.pivotGridField40.DataBinding = dataSourceColumnBinding35;
            this.pivotGridField40.MinWidth = 23;
            this.pivotGridField40.Name = "pivotGridField40";
            this.pivotGridField40.Width = 117;
            // 
            // pivotGridField41
            // 
            this.pivotGridField41.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField41.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField41.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField41.AreaIndex = 1;
            this.pivotGridField41.Caption = "نام داخلی کالا";
            dataSourceColumnBinding36.ColumnName = "sNameEntity";
            this.pivotGridField41.DataBinding = dataSourceColumnBinding36;
            this.pivotGridField41.MinWidth = 23;
            this.pivotGridField41.Name = "pivotGridField41";
            this.pivotGridField41.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.pivotGridField41.Width = 117;
            // 
            // pivotGridField43
            // 
            this.pivotGridField43.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField43.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField43.AreaIndex = 2;
            this.pivotGridField43.Caption = "سال";
            dataSourceColumnBinding37.ColumnName = "iYear";
            this.pivotGridField43.DataBinding = dataSourceColumnBinding37;
            this.pivotGridField43.MinWidth = 23;
            this.pivotGridField43.Name = "pivotGridField43";
            this.pivotGridField43.Width = 117;
            // 
            // pivotGridField44
            // 
            this.pivotGridField44.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField44.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField44.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField44.AreaIndex = 0;
            this.pivotGridField44.Caption = "سال ماه";
            this.pivotGridField44.CellFormat.FormatString = "iYearMon";
            this.pivotGridField44.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dataSourceColumnBinding38.ColumnName = "iYearMon";
            this.pivotGridField44.DataBinding = dataSourceColumnBinding38;
            this.pivotGridField44.MinWidth = 23;
            this.pivotGridField44.Name = "pivotGridField44";
            this.pivotGridField44.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.pivotGridField44.Width = 117;
            // 
            // fmRptAnalyze
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 413);
            this.Name = "fmRptAnalyze";
            this.Text = "fmRptAnalyze";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRpt)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
