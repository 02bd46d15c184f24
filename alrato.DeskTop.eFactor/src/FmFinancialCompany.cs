/*
 * Shows companies, their years and the payments of the chosen year in three linked grids. Load
 * fills the company and year tables once. After that, bs.CurrentChanged narrows the year list by
 * filter, and bsDetail.CurrentChanged refills the payment table from obData for the current year.
 * Every action shares the one obData and first points obData.dtTarget at the table it changes. The
 * edit and insert buttons do this before opening their dialogs, and delete does it before calling
 * obData.UpdateData. dtTarget must therefore be set right before each call, since a later action
 * overwrites it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;

namespace alrato.DeskTop.eFactor
{
    /// <summary> مالی </summary>
    public class FmFinancialCompany : fmBase
    {

        /// <summary> داده ها </summary>
        cFinancialCompany obData;
        /// <summary> جدول شرکت </summary>
        DataTable dtFinancialCompany;
        /// <summary> جدول سال شرکت </summary>
        DataTable dtFinancialDetail;
        /// <summary> جدول پرداخت ها </summary>
        DataTable dtFinancialPay;

        private SplitterControl splitterTD;
        protected PanelControl panelBody;
        protected PanelControl panelControl1;
        private GridControl DBGridPay;
        private GridView GridViewPay;
        private GridColumn gridColumn63;
        private GridColumn gridColumn65;
        private GridColumn gridColumn66;
        private SplitterControl splitterControl1;
        protected PanelControl panelPrice;
        private GridControl DBGridFCompanyDetail;
        private GridView GridViewFCompanyDetail;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        protected PanelControl panelControl2;
        protected PanelControl panelTops;
        protected PanelControl panelControl3;
        private GridControl DBGridFCompany;
        private GridView GridViewFCompany;
        private GridColumn iRowNumber;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn1;
        private GridColumn colsStatus;
        private GridColumn csNumber;
        private GridColumn ciDateMain;
        private GridColumn gridColumn19;
        /// <summary>
        /// Company list; its CurrentChanged is what drives the year filter.
        /// </summary>
        private BindingSource bs;
        /// <summary>
        /// Wraps the full year table loaded once at Load; switching company only changes its
        /// Filter, never the table.
        /// </summary>
        private BindingSource bsDetail;
        /// <summary>
        /// Bound to dtFinancialPay, which is cleared and refilled in place for each year, so the
        /// binding itself never changes.
        /// </summary>
        private BindingSource bsPay;
        protected PanelControl panelControl4;
        protected SimpleButton btnEdit;
        protected SimpleButton btnDel;
        protected SimpleButton btnEditPay;
        protected SimpleButton btnInsert;
        protected SimpleButton btnEditYear;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn4;
        /// <summary>
        /// cbConfirm, in the company grid, and cConfirm, in the payment grid, both show the
        /// sConfirm field.
        /// </summary>
        private GridColumn cbConfirm;
        private GridColumn cConfirm;
        private IContainer components = null;

        public FmFinancialCompany() : base()
        {
            // Must run first, because the grid views it creates are wired up below.
            InitializeComponent();
            // All three grids share one display-text handler, so the custom "Number" and "iDate"
            // formats behave the same in each.
            obData = new cFinancialCompany();
            dtFinancialCompany = new DataTable();
            dtFinancialDetail = new DataTable();
            dtFinancialPay = new DataTable();

            GridViewFCompany.GroupPanelText = GridGroupPanelText;
            GridViewFCompany.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;

            GridViewFCompany.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewFCompanyDetail.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewPay.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
        }

        /// <summary>
        /// The tables are filled before the binding sources are set, so the first CurrentChanged
        /// events already find rows to filter and load.
        /// </summary>
        private void FmFinancialCompany_Load(object sender, EventArgs e)
        {
            //مالی
            obData.FinancialCompany(dtFinancialCompany);
            //مالی سال ها
            obData.FinancialDetail(dtFinancialDetail);
            //مالی پرداختی
            obData.FinancialPay(dtFinancialPay, -1);
            // Clear removes the rows but keeps any columns the -1 call set up, so bsPay binds to
            // an empty payment table until a year becomes current.
            dtFinancialPay.Clear();

            // bs goes first. Its CurrentChanged sets bsDetail.Filter, and bsDetail applies that
            // filter once it gets its table, so its first current row already belongs to the first
            // company.
            bs.DataSource = dtFinancialCompany;
            bsDetail.DataSource = dtFinancialDetail;
            bsPay.DataSource = dtFinancialPay;
        }

        /// <summary>
        /// Needs a selected company row; the dialog edits that row in place through drCurr and
        /// dtTarget.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            using (FmFinancialUpdate g = new FmFinancialUpdate(obData))
            {
                // dtTarget is set before the dialog opens so that saved changes land in the table
                // this grid shows.
                obData.dtTarget = dtFinancialCompany;
                // TypeCall 2 means edit; btnInsert uses 1 with Sn 0 for a new record.
                g.TypeCall = 2;
                g.drCurr = (DataRowView)bs.Current;
                // Company Sn is passed as the raw object, with no cast, unlike the int casts used
                // for year and payment Sn.
                g.Sn = ((DataRowView)bs.Current)["Sn"];
                g.ShowDialog();
            }
        }

        /// <summary>
        /// Needs a selected year row in the filtered detail list.
        /// </summary>
        private void btnEditYear_Click(object sender, EventArgs e)
        {
            if (bsDetail.Current == null) return;
            using (FmFinancialAnyYearUpdate g = new FmFinancialAnyYearUpdate(obData))
            {
                obData.dtTarget = dtFinancialDetail;
                g.TypeCall = 2;
                g.Sn = ((DataRowView)bsDetail.Current)["Sn"];
                g.drCurr = (DataRowView)bsDetail.Current;
                g.ShowDialog();
            }
        }

        /// <summary>
        /// Shows only the years of the current company. Unboxing to short succeeds only if the
        /// company Sn column holds Int16 values; any other type throws here.
        /// </summary>
        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            // For example, a company with Sn 7 gives the filter "SnCompany = 7", so the year grid
            // shows only that company's rows.
            bsDetail.Filter = $"SnCompany = {(short)((DataRowView)bs.Current)["Sn"] }";
        }

        /// <summary>
        /// A new payment is tied to the current year's Sn and iYear, so a year row must be
        /// selected.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (bsDetail.Current == null) return;
            using (FmFinancialPayUpdate g = new FmFinancialPayUpdate(obData))
            {
                obData.dtTarget = dtFinancialPay;
                g.TypeCall = 1;
                // Sn 0 together with TypeCall 1 tells the dialog there is no existing payment row,
                // which is why drCurr is not set.
                g.Sn = 0;
                // Year Sn is unboxed to int while company Sn is unboxed to short. Each cast has to
                // match its column's stored type, or it throws InvalidCastException.
                g.SnDetail = (int)((DataRowView)bsDetail.Current)["Sn"];
                // iYear has to be stored as Int16 for this unboxing to succeed.
                g.iYear = (Int16)((DataRowView)bsDetail.Current)["iYear"];
                g.ShowDialog();
            }
        }

        /// <summary>
        /// Clearing first keeps the previous year's payments from showing when the new company has
        /// no years (Count 0).
        /// </summary>
        private void bsDetail_CurrentChanged(object sender, EventArgs e)
        {
            dtFinancialPay.Clear();
            // Count is 0 when the filter matches no year, for example a company with no year rows;
            // bsDetail.Current would then be null and the cast below would fail.
            if (bsDetail.Count == 0) return;
            // Rows are loaded into the same table bsPay already wraps, so the payment grid updates
            // without rebinding.
            obData.FinancialPay(dtFinancialPay, (int)((DataRowView)bsDetail.Current)["Sn"]);
        }

        /// <summary>
        /// Needs both a selected payment and a selected year; the year's Sn and iYear are passed
        /// along with the payment row.
        /// </summary>
        private void btnEditPay_Click(object sender, EventArgs e)
        {
            if (bsPay.Current == null || bsDetail.Current == null) return;
            using (FmFinancialPayUpdate g = new FmFinancialPayUpdate(obData))
            {
                obData.dtTarget = dtFinancialPay;
                g.TypeCall = 2;
                // Payment Sn is unboxed to int, so that column has to hold Int32 values.
                g.Sn = (int)((DataRowView)bsPay.Current)["Sn"];
                g.SnDetail = (int)((DataRowView)bsDetail.Current)["Sn"];
                g.iYear = (Int16)((DataRowView)bsDetail.Current)["iYear"];
                g.drCurr = (DataRowView)bsPay.Current;
                g.ShowDialog();
            }
        }

        private void panelControl4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Needs a selected payment; any answer but Yes in the confirm box leaves the data untouched.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (bsPay.Current == null) return;
            // Only a Yes answer goes on to the delete; any other result returns with nothing
            // changed.
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", "", "", true) != DialogResult.Yes)
                return;

            // Points the shared data object at the payment table, since an earlier dialog may have
            // left it on the company or year table.
            obData.dtTarget = dtFinancialPay;
            // Delete of the current payment by its Sn through the shared data object; it reports
            // failure only through ErrorNumber.
            obData.UpdateData(3, 3, ((DataRowView)bsPay.Current)["Sn"]);
            // A nonzero ErrorNumber means the delete failed; its message is shown and nothing else
            // is changed here.
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, "", false);
        }

        private void DBGridFCompanyDetail_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components owns the three binding sources created with it in InitializeComponent, so
            // they are disposed here along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the company grid docked at the top with its edit button, a splitter, and a body
        /// below. In the body, the year grid is docked right with its edit button, and the payment
        /// grid fills the rest with insert, edit and delete. All three grids are read-only, and
        /// their views allow no add or delete, so every change goes through the buttons. The bs and
        /// bsDetail CurrentChanged handlers and the Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmFinancialCompany));
            this.splitterTD = new SplitterControl();
            this.panelBody = new PanelControl();
            this.panelControl1 = new PanelControl();
            this.DBGridPay = new GridControl();
            this.bsPay = new BindingSource(this.components);
            this.GridViewPay = new GridView();
            this.gridColumn63 = new GridColumn();
            this.gridColumn65 = new GridColumn();
            this.gridColumn66 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.panelControl2 = new PanelControl();
            this.btnDel = new SimpleButton();
            this.btnEditPay = new SimpleButton();
            this.btnInsert = new SimpleButton();
            this.splitterControl1 = new SplitterControl();
            this.panelPrice = new PanelControl();
            this.DBGridFCompanyDetail = new GridControl();
            this.bsDetail = new BindingSource(this.components);
            this.GridViewFCompanyDetail = new GridView();
            this.gridColumn21 = new GridColumn();
            this.gridColumn22 = new GridColumn();
            this.gridColumn23 = new GridColumn();
            this.gridColumn24 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.panelTops = new PanelControl();
            this.btnEditYear = new SimpleButton();
            this.panelControl3 = new PanelControl();
            this.DBGridFCompany = new GridControl();
            this.bs = new BindingSource(this.components);
            this.GridViewFCompany = new GridView();
            this.iRowNumber = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.colsStatus = new GridColumn();
            this.csNumber = new GridColumn();
            this.ciDateMain = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn19 = new GridColumn();
            this.panelControl4 = new PanelControl();
            this.btnEdit = new SimpleButton();
            this.cbConfirm = new GridColumn();
            this.cConfirm = new GridColumn();
            ((ISupportInitialize)(this.panelBody)).BeginInit();
            this.panelBody.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.DBGridPay)).BeginInit();
            ((ISupportInitialize)(this.bsPay)).BeginInit();
            ((ISupportInitialize)(this.GridViewPay)).BeginInit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.panelPrice)).BeginInit();
            this.panelPrice.SuspendLayout();
            ((ISupportInitialize)(this.DBGridFCompanyDetail)).BeginInit();
            ((ISupportInitialize)(this.bsDetail)).BeginInit();
            ((ISupportInitialize)(this.GridViewFCompanyDetail)).BeginInit();
            ((ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((ISupportInitialize)(this.DBGridFCompany)).BeginInit();
            ((ISupportInitialize)(this.bs)).BeginInit();
            ((ISupportInitialize)(this.GridViewFCompany)).BeginInit();
            ((ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterTD
            // 
            this.splitterTD.Dock = DockStyle.Top;
            this.splitterTD.Location = new Point(0, 226);
            this.splitterTD.Name = "splitterTD";
            this.splitterTD.Size = new Size(1214, 10);
            this.splitterTD.TabIndex = 107;
            this.splitterTD.TabStop = false;
            // 
            // panelBody
            // 
            this.panelBody.BorderStyle = BorderStyles.NoBorder;
            this.panelBody.Controls.Add(this.panelControl1);
            this.panelBody.Controls.Add(this.splitterControl1);
            this.panelBody.Controls.Add(this.panelPrice);
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Location = new Point(0, 236);
            this.panelBody.Name = "panelBody";
            this.panelBody.Padding = new Padding(0, 3, 0, 4);
            this.panelBody.Size = new Size(1214, 446);
            this.panelBody.TabIndex = 108;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.DBGridPay);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(5);
            this.panelControl1.Size = new Size(426, 439);
            this.panelControl1.TabIndex = 112;
            // 
            // DBGridPay
            // 
            this.DBGridPay.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            this.DBGridPay.DataSource = this.bsPay;
            this.DBGridPay.Dock = DockStyle.Fill;
            this.DBGridPay.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            this.DBGridPay.Font = new Font("Tahoma", 12F);
            this.DBGridPay.Location = new Point(7, 7);
            this.DBGridPay.MainView = this.GridViewPay;
            this.DBGridPay.Margin = new Padding(4, 3, 4, 3);
            this.DBGridPay.Name = "DBGridPay";
            this.DBGridPay.RightToLeft = RightToLeft.Yes;
            this.DBGridPay.Size = new Size(412, 385);
            this.DBGridPay.TabIndex = 10;
            this.DBGridPay.ViewCollection.AddRange(new BaseView[] {
            this.GridViewPay});
            // 
            // GridViewPay
            // 
            this.GridViewPay.ActiveFilterEnabled = false;
            this.GridViewPay.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewPay.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.GridViewPay.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.GridViewPay.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewPay.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewPay.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Near;
            this.GridViewPay.Appearance.Row.Options.UseFont = true;
            this.GridViewPay.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.GridViewPay.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            this.GridViewPay.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewPay.ColumnPanelRowHeight = 26;
            this.GridViewPay.Columns.AddRange(new GridColumn[] {
            this.gridColumn63,
            this.gridColumn65,
            this.gridColumn66,
            this.cConfirm,
            this.gridColumn3});
            this.GridViewPay.CustomizationFormBounds = new Rectangle(826, 409, 308, 304);
            this.GridViewPay.DetailHeight = 306;
            this.GridViewPay.GridControl = this.DBGridPay;
            this.GridViewPay.Name = "GridViewPay";
            this.GridViewPay.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.GridViewPay.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.GridViewPay.OptionsBehavior.Editable = false;
            this.GridViewPay.OptionsBehavior.ReadOnly = true;
            this.GridViewPay.OptionsCustomization.AllowRowSizing = true;
            this.GridViewPay.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewPay.OptionsEditForm.ShowOnDoubleClick = DefaultBoolean.False;
            this.GridViewPay.OptionsFilter.AllowFilterEditor = false;
            this.GridViewPay.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Classic;
            this.GridViewPay.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewPay.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewPay.OptionsMenu.ShowFooterItem = true;
            this.GridViewPay.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewPay.OptionsSelection.MultiSelect = true;
            this.GridViewPay.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.GridViewPay.OptionsView.ColumnAutoWidth = false;
            this.GridViewPay.OptionsView.ShowFooter = true;
            this.GridViewPay.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn63
            // 
            this.gridColumn63.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn63.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn63.AppearanceHeader.Options.UseFont = true;
            this.gridColumn63.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn63.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn63.Caption = "ردیف";
            this.gridColumn63.FieldName = "iRowNumber";
            this.gridColumn63.Name = "gridColumn63";
            this.gridColumn63.OptionsColumn.AllowEdit = false;
            this.gridColumn63.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColumn63.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn63.OptionsColumn.AllowMove = false;
            this.gridColumn63.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColumn63.OptionsColumn.FixedWidth = true;
            this.gridColumn63.OptionsColumn.ReadOnly = true;
            this.gridColumn63.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn63.OptionsColumn.ShowInExpressionEditor = false;
            this.gridColumn63.Visible = true;
            this.gridColumn63.VisibleIndex = 0;
            this.gridColumn63.Width = 58;
            // 
            // gridColumn65
            // 
            this.gridColumn65.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn65.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn65.AppearanceHeader.Options.UseFont = true;
            this.gridColumn65.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn65.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn65.Caption = "تاریخ پرداخت";
            this.gridColumn65.DisplayFormat.FormatString = "iDate";
            this.gridColumn65.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn65.FieldName = "iDatePay";
            this.gridColumn65.MinWidth = 23;
            this.gridColumn65.Name = "gridColumn65";
            this.gridColumn65.Visible = true;
            this.gridColumn65.VisibleIndex = 1;
            this.gridColumn65.Width = 113;
            // 
            // gridColumn66
            // 
            this.gridColumn66.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn66.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridColumn66.AppearanceHeader.Options.UseFont = true;
            this.gridColumn66.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn66.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn66.Caption = "مبلغ پرداختی";
            this.gridColumn66.DisplayFormat.FormatString = "Number";
            this.gridColumn66.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn66.FieldName = "Price";
            this.gridColumn66.Name = "gridColumn66";
            this.gridColumn66.OptionsColumn.ReadOnly = true;
            this.gridColumn66.Visible = true;
            this.gridColumn66.VisibleIndex = 2;
            this.gridColumn66.Width = 166;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.gridColumn3.Caption = "توضیحات";
            this.gridColumn3.FieldName = "sDescription";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 300;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnDel);
            this.panelControl2.Controls.Add(this.btnEditPay);
            this.panelControl2.Controls.Add(this.btnInsert);
            this.panelControl2.Dock = DockStyle.Bottom;
            this.panelControl2.Location = new Point(7, 392);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new Padding(5);
            this.panelControl2.Size = new Size(412, 40);
            this.panelControl2.TabIndex = 16;
            // 
            // btnDel
            // 
            this.btnDel.Appearance.Options.UseTextOptions = true;
            this.btnDel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnDel.Dock = DockStyle.Left;
            this.btnDel.ImageOptions.Image = ((Image)(resources.GetObject("btnDel.ImageOptions.Image")));
            this.btnDel.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftTop;
            this.btnDel.ImageOptions.ImageToTextIndent = 0;
            this.btnDel.Location = new Point(7, 7);
            this.btnDel.Name = "btnDel";
            this.btnDel.PaintStyle = PaintStyles.Light;
            this.btnDel.RightToLeft = RightToLeft.Yes;
            this.btnDel.Size = new Size(100, 26);
            this.btnDel.TabIndex = 17;
            this.btnDel.Text = "حذف";
            this.btnDel.ToolTip = "حذف رکورد انتخاب شده";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // btnEditPay
            // 
            this.btnEditPay.Appearance.Options.UseTextOptions = true;
            this.btnEditPay.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnEditPay.Dock = DockStyle.Right;
            this.btnEditPay.ImageOptions.Image = ((Image)(resources.GetObject("btnEditPay.ImageOptions.Image")));
            this.btnEditPay.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftTop;
            this.btnEditPay.ImageOptions.ImageToTextIndent = 0;
            this.btnEditPay.Location = new Point(105, 7);
            this.btnEditPay.Name = "btnEditPay";
            this.btnEditPay.PaintStyle = PaintStyles.Light;
            this.btnEditPay.RightToLeft = RightToLeft.Yes;
            this.btnEditPay.Size = new Size(150, 26);
            this.btnEditPay.TabIndex = 16;
            this.btnEditPay.Text = "ویرایش";
            this.btnEditPay.ToolTip = "ویرایش رکورد انتخاب شده";
            this.btnEditPay.Click += new EventHandler(this.btnEditPay_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Appearance.Options.UseTextOptions = true;
            this.btnInsert.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnInsert.Dock = DockStyle.Right;
            this.btnInsert.ImageOptions.Image = ((Image)(resources.GetObject("btnInsert.ImageOptions.Image")));
            this.btnInsert.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftTop;
            this.btnInsert.ImageOptions.ImageToTextIndent = 0;
            this.btnInsert.Location = new Point(255, 7);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.PaintStyle = PaintStyles.Light;
            this.btnInsert.RightToLeft = RightToLeft.Yes;
            this.btnInsert.Size = new Size(150, 26);
            this.btnInsert.TabIndex = 15;
            this.btnInsert.Text = "جدید";
            this.btnInsert.ToolTip = "ایجاد رکورد جدید";
            this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = DockStyle.Right;
            this.splitterControl1.Location = new Point(426, 3);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new Size(10, 439);
            this.splitterControl1.TabIndex = 111;
            this.splitterControl1.TabStop = false;
            // 
            // panelPrice
            // 
            this.panelPrice.Controls.Add(this.DBGridFCompanyDetail);
            this.panelPrice.Controls.Add(this.panelTops);
            this.panelPrice.Dock = DockStyle.Right;
            this.panelPrice.Location = new Point(436, 3);
            this.panelPrice.Name = "panelPrice";
            this.panelPrice.Padding = new Padding(5);
            this.panelPrice.Size = new Size(778, 439);
            this.panelPrice.TabIndex = 110;
            // 
            // DBGridFCompanyDetail
            // 
            this.DBGridFCompanyDetail.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            this.DBGridFCompanyDetail.DataSource = this.bsDetail;
            this.DBGridFCompanyDetail.Dock = DockStyle.Fill;
            this.DBGridFCompanyDetail.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            this.DBGridFCompanyDetail.Font = new Font("Tahoma", 12F);
            this.DBGridFCompanyDetail.Location = new Point(7, 7);
            this.DBGridFCompanyDetail.MainView = this.GridViewFCompanyDetail;
            this.DBGridFCompanyDetail.Margin = new Padding(4, 3, 4, 3);
            this.DBGridFCompanyDetail.Name = "DBGridFCompanyDetail";
            this.DBGridFCompanyDetail.RightToLeft = RightToLeft.Yes;
            this.DBGridFCompanyDetail.Size = new Size(764, 385);
            this.DBGridFCompanyDetail.TabIndex = 10;
            this.DBGridFCompanyDetail.ViewCollection.AddRange(new BaseView[] {
            this.GridViewFCompanyDetail});
            this.DBGridFCompanyDetail.Click += new EventHandler(this.DBGridFCompanyDetail_Click);
            // 
            // bsDetail
            // 
            this.bsDetail.CurrentChanged += new EventHandler(this.bsDetail_CurrentChanged);
            // 
            // GridViewFCompanyDetail
            // 
            this.GridViewFCompanyDetail.ActiveFilterEnabled = false;
            this.GridViewFCompanyDetail.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewFCompanyDetail.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.GridViewFCompanyDetail.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.GridViewFCompanyDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewFCompanyDetail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewFCompanyDetail.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Near;
            this.GridViewFCompanyDetail.Appearance.Row.Options.UseFont = true;
            this.GridViewFCompanyDetail.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.GridViewFCompanyDetail.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            this.GridViewFCompanyDetail.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewFCompanyDetail.ColumnPanelRowHeight = 26;
            this.GridViewFCompanyDetail.Columns.AddRange(new GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn2});
            this.GridViewFCompanyDetail.CustomizationFormBounds = new Rectangle(826, 409, 308, 304);
            this.GridViewFCompanyDetail.DetailHeight = 306;
            this.GridViewFCompanyDetail.GridControl = this.DBGridFCompanyDetail;
            this.GridViewFCompanyDetail.Name = "GridViewFCompanyDetail";
            this.GridViewFCompanyDetail.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.GridViewFCompanyDetail.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.GridViewFCompanyDetail.OptionsBehavior.Editable = false;
            this.GridViewFCompanyDetail.OptionsBehavior.ReadOnly = true;
            this.GridViewFCompanyDetail.OptionsCustomization.AllowRowSizing = true;
            this.GridViewFCompanyDetail.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewFCompanyDetail.OptionsEditForm.ShowOnDoubleClick = DefaultBoolean.False;
            this.GridViewFCompanyDetail.OptionsFilter.AllowFilterEditor = false;
            this.GridViewFCompanyDetail.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Classic;
            this.GridViewFCompanyDetail.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewFCompanyDetail.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewFCompanyDetail.OptionsMenu.ShowFooterItem = true;
            this.GridViewFCompanyDetail.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewFCompanyDetail.OptionsSelection.MultiSelect = true;
            this.GridViewFCompanyDetail.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.GridViewFCompanyDetail.OptionsView.ColumnAutoWidth = false;
            this.GridViewFCompanyDetail.OptionsView.ShowFooter = true;
            this.GridViewFCompanyDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn21.AppearanceHeader.Options.UseFont = true;
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn21.Caption = "ردیف";
            this.gridColumn21.FieldName = "iRowNumber";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColumn21.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn21.OptionsColumn.AllowMove = false;
            this.gridColumn21.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.OptionsColumn.ReadOnly = true;
            this.gridColumn21.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn21.OptionsColumn.ShowInExpressionEditor = false;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn21.Width = 58;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn22.AppearanceHeader.Options.UseFont = true;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn22.Caption = "سال";
            this.gridColumn22.FieldName = "iYear";
            this.gridColumn22.MinWidth = 23;
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.ToolTip = "نوع صورتحساب سامانه ای";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn22.Width = 69;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn23.AppearanceHeader.Options.UseFont = true;
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn23.Caption = "مبلغ پشتیبانی";
            this.gridColumn23.DisplayFormat.FormatString = "Number";
            this.gridColumn23.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn23.FieldName = "Price";
            this.gridColumn23.MinWidth = 23;
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.ToolTip = "نوع الگوی صورتحساب";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 141;
            // 
            // gridColumn24
            // 
            this.gridColumn24.AppearanceHeader.Options.UseFont = true;
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn24.Caption = "سهم شرکت";
            this.gridColumn24.DisplayFormat.FormatString = "Number";
            this.gridColumn24.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn24.FieldName = "PriceCompany";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.ReadOnly = true;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            this.gridColumn24.Width = 139;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "توضیحات";
            this.gridColumn2.FieldName = "sDescription";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            this.gridColumn2.Width = 300;
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.btnEditYear);
            this.panelTops.Dock = DockStyle.Bottom;
            this.panelTops.Location = new Point(7, 392);
            this.panelTops.Name = "panelTops";
            this.panelTops.Padding = new Padding(5);
            this.panelTops.Size = new Size(764, 40);
            this.panelTops.TabIndex = 15;
            // 
            // btnEditYear
            // 
            this.btnEditYear.Appearance.Options.UseTextOptions = true;
            this.btnEditYear.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnEditYear.Dock = DockStyle.Right;
            this.btnEditYear.ImageOptions.Image = ((Image)(resources.GetObject("btnEditYear.ImageOptions.Image")));
            this.btnEditYear.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftTop;
            this.btnEditYear.ImageOptions.ImageToTextIndent = 0;
            this.btnEditYear.Location = new Point(607, 7);
            this.btnEditYear.Name = "btnEditYear";
            this.btnEditYear.PaintStyle = PaintStyles.Light;
            this.btnEditYear.RightToLeft = RightToLeft.Yes;
            this.btnEditYear.Size = new Size(150, 26);
            this.btnEditYear.TabIndex = 17;
            this.btnEditYear.Text = "ویرایش";
            this.btnEditYear.ToolTip = "ویرایش رکورد انتخاب شده";
            this.btnEditYear.Click += new EventHandler(this.btnEditYear_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.DBGridFCompany);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = DockStyle.Top;
            this.panelControl3.Location = new Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new Padding(5);
            this.panelControl3.Size = new Size(1214, 226);
            this.panelControl3.TabIndex = 111;
            // 
            // DBGridFCompany
            // 
            this.DBGridFCompany.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            this.DBGridFCompany.DataSource = this.bs;
            this.DBGridFCompany.Dock = DockStyle.Fill;
            this.DBGridFCompany.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            this.DBGridFCompany.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DBGridFCompany.Location = new Point(7, 7);
            this.DBGridFCompany.MainView = this.GridViewFCompany;
            this.DBGridFCompany.Margin = new Padding(4, 3, 4, 3);
            this.DBGridFCompany.Name = "DBGridFCompany";
            this.DBGridFCompany.RightToLeft = RightToLeft.Yes;
            this.DBGridFCompany.Size = new Size(1200, 178);
            this.DBGridFCompany.TabIndex = 8;
            this.DBGridFCompany.ViewCollection.AddRange(new BaseView[] {
            this.GridViewFCompany});
            // 
            // bs
            // 
            this.bs.CurrentChanged += new EventHandler(this.bs_CurrentChanged);
            // 
            // GridViewFCompany
            // 
            this.GridViewFCompany.ActiveFilterEnabled = false;
            this.GridViewFCompany.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewFCompany.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.GridViewFCompany.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.GridViewFCompany.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewFCompany.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewFCompany.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Near;
            this.GridViewFCompany.Appearance.Row.Options.UseFont = true;
            this.GridViewFCompany.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.GridViewFCompany.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            this.GridViewFCompany.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewFCompany.ColumnPanelRowHeight = 26;
            this.GridViewFCompany.Columns.AddRange(new GridColumn[] {
            this.iRowNumber,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn1,
            this.colsStatus,
            this.csNumber,
            this.cbConfirm,
            this.ciDateMain,
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn19});
            this.GridViewFCompany.CustomizationFormBounds = new Rectangle(826, 409, 308, 304);
            this.GridViewFCompany.DetailHeight = 306;
            this.GridViewFCompany.GridControl = this.DBGridFCompany;
            this.GridViewFCompany.Name = "GridViewFCompany";
            this.GridViewFCompany.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.GridViewFCompany.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.GridViewFCompany.OptionsBehavior.Editable = false;
            this.GridViewFCompany.OptionsBehavior.ReadOnly = true;
            this.GridViewFCompany.OptionsCustomization.AllowRowSizing = true;
            this.GridViewFCompany.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewFCompany.OptionsEditForm.ShowOnDoubleClick = DefaultBoolean.False;
            this.GridViewFCompany.OptionsFilter.AllowFilterEditor = false;
            this.GridViewFCompany.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Classic;
            this.GridViewFCompany.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewFCompany.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewFCompany.OptionsMenu.ShowFooterItem = true;
            this.GridViewFCompany.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewFCompany.OptionsSelection.MultiSelect = true;
            this.GridViewFCompany.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.GridViewFCompany.OptionsView.ColumnAutoWidth = false;
            // 
            // iRowNumber
            // 
            this.iRowNumber.AppearanceCell.Font = new Font("Tahoma", 9.75F);
            this.iRowNumber.AppearanceCell.Options.UseFont = true;
            this.iRowNumber.AppearanceCell.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.iRowNumber.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.iRowNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.iRowNumber.Caption = "ردیف";
            this.iRowNumber.FieldName = "iRowNumber";
            this.iRowNumber.Name = "iRowNumber";
            this.iRowNumber.OptionsColumn.AllowEdit = false;
            this.iRowNumber.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.iRowNumber.OptionsColumn.AllowIncrementalSearch = false;
            this.iRowNumber.OptionsColumn.AllowMove = false;
            this.iRowNumber.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.iRowNumber.OptionsColumn.FixedWidth = true;
            this.iRowNumber.OptionsColumn.ReadOnly = true;
            this.iRowNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.iRowNumber.OptionsColumn.ShowInExpressionEditor = false;
            this.iRowNumber.Visible = true;
            this.iRowNumber.VisibleIndex = 0;
            this.iRowNumber.Width = 58;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Font = new Font("Tahoma", 9.75F);
            this.gridColumn7.AppearanceCell.Options.UseFont = true;
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridColumn7.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn7.Caption = "مسئول";
            this.gridColumn7.FieldName = "sName";
            this.gridColumn7.MinWidth = 23;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.ToolTip = "شخص";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 131;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Font = new Font("Tahoma", 9.75F);
            this.gridColumn8.AppearanceCell.Options.UseFont = true;
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridColumn8.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn8.Caption = "نام شرکت";
            this.gridColumn8.FieldName = "sNameCompany";
            this.gridColumn8.MinWidth = 23;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.ToolTip = "شرکت";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 300;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new Font("Tahoma", 9.75F);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn1.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.gridColumn1.Caption = "مبلغ فروش";
            this.gridColumn1.DisplayFormat.FormatString = "Number";
            this.gridColumn1.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn1.FieldName = "Price";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 105;
            // 
            // colsStatus
            // 
            this.colsStatus.AppearanceCell.Font = new Font("Tahoma", 9.75F);
            this.colsStatus.AppearanceCell.Options.UseFont = true;
            this.colsStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colsStatus.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.colsStatus.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.colsStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colsStatus.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colsStatus.Caption = "سهم شرکت";
            this.colsStatus.DisplayFormat.FormatString = "Number";
            this.colsStatus.DisplayFormat.FormatType = FormatType.Custom;
            this.colsStatus.FieldName = "PriceCompany";
            this.colsStatus.Name = "colsStatus";
            this.colsStatus.OptionsColumn.ReadOnly = true;
            this.colsStatus.OptionsFilter.AllowAutoFilter = false;
            this.colsStatus.OptionsFilter.AllowFilter = false;
            this.colsStatus.ToolTip = "وضعیت کنترلی در برنامه کنار";
            this.colsStatus.Visible = true;
            this.colsStatus.VisibleIndex = 6;
            this.colsStatus.Width = 108;
            // 
            // csNumber
            // 
            this.csNumber.AppearanceCell.Options.UseTextOptions = true;
            this.csNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.csNumber.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.csNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.csNumber.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.csNumber.Caption = "مبلغ پرداختی";
            this.csNumber.DisplayFormat.FormatString = "Number";
            this.csNumber.DisplayFormat.FormatType = FormatType.Custom;
            this.csNumber.FieldName = "PricePay";
            this.csNumber.Name = "csNumber";
            this.csNumber.OptionsColumn.ReadOnly = true;
            this.csNumber.OptionsFilter.AllowAutoFilter = false;
            this.csNumber.OptionsFilter.AllowFilter = false;
            this.csNumber.SortMode = ColumnSortMode.Custom;
            this.csNumber.Visible = true;
            this.csNumber.VisibleIndex = 4;
            this.csNumber.Width = 107;
            // 
            // ciDateMain
            // 
            this.ciDateMain.AppearanceCell.Options.UseTextOptions = true;
            this.ciDateMain.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.ciDateMain.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.ciDateMain.AppearanceHeader.Options.UseTextOptions = true;
            this.ciDateMain.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.ciDateMain.Caption = "تاریخ اولین فاکتور";
            this.ciDateMain.DisplayFormat.FormatString = "iDate";
            this.ciDateMain.DisplayFormat.FormatType = FormatType.Custom;
            this.ciDateMain.FieldName = "iDateStart";
            this.ciDateMain.Name = "ciDateMain";
            this.ciDateMain.OptionsColumn.ReadOnly = true;
            this.ciDateMain.Visible = true;
            this.ciDateMain.VisibleIndex = 7;
            this.ciDateMain.Width = 102;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.gridColumn5.Caption = "رابط";
            this.gridColumn5.FieldName = "CPerson";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 8;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.Caption = "شماره تماس";
            this.gridColumn4.FieldName = "CPersonTel";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 9;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Font = new Font("Tahoma", 9.75F);
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn19.Caption = "توضیحات";
            this.gridColumn19.FieldName = "sDescription";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.ReadOnly = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 10;
            this.gridColumn19.Width = 367;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnEdit);
            this.panelControl4.Dock = DockStyle.Bottom;
            this.panelControl4.Location = new Point(7, 185);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new Padding(5);
            this.panelControl4.Size = new Size(1200, 34);
            this.panelControl4.TabIndex = 16;
            this.panelControl4.Paint += new PaintEventHandler(this.panelControl4_Paint);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Appearance.Options.UseTextOptions = true;
            this.btnEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnEdit.Dock = DockStyle.Right;
            this.btnEdit.ImageOptions.Image = ((Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftTop;
            this.btnEdit.ImageOptions.ImageToTextIndent = 0;
            this.btnEdit.Location = new Point(1043, 7);
            this.btnEdit.Margin = new Padding(0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = PaintStyles.Light;
            this.btnEdit.RightToLeft = RightToLeft.Yes;
            this.btnEdit.Size = new Size(150, 20);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.ToolTip = "ویرایش رکورد انتخاب شده";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // cbConfirm
            // 
            this.cbConfirm.AppearanceHeader.Options.UseTextOptions = true;
            this.cbConfirm.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.cbConfirm.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.cbConfirm.Caption = "وضعیت پرداخت";
            this.cbConfirm.FieldName = "sConfirm";
            this.cbConfirm.Name = "cbConfirm";
            this.cbConfirm.OptionsColumn.ReadOnly = true;
            this.cbConfirm.Visible = true;
            this.cbConfirm.VisibleIndex = 5;
            this.cbConfirm.Width = 108;
            // 
            // cConfirm
            // 
            this.cConfirm.AppearanceHeader.Options.UseTextOptions = true;
            this.cConfirm.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.cConfirm.Caption = "وضعیت پرداخت";
            this.cConfirm.FieldName = "sConfirm";
            this.cConfirm.Name = "cConfirm";
            this.cConfirm.OptionsColumn.ReadOnly = true;
            this.cConfirm.Visible = true;
            this.cConfirm.VisibleIndex = 3;
            this.cConfirm.Width = 109;
            // 
            // FmFinancialCompany
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1214, 682);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.splitterTD);
            this.Controls.Add(this.panelControl3);
            this.Name = "FmFinancialCompany";
            this.Text = "مالی";
            this.Load += new EventHandler(this.FmFinancialCompany_Load);
            ((ISupportInitialize)(this.panelBody)).EndInit();
            this.panelBody.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.DBGridPay)).EndInit();
            ((ISupportInitialize)(this.bsPay)).EndInit();
            ((ISupportInitialize)(this.GridViewPay)).EndInit();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.panelPrice)).EndInit();
            this.panelPrice.ResumeLayout(false);
            ((ISupportInitialize)(this.DBGridFCompanyDetail)).EndInit();
            ((ISupportInitialize)(this.bsDetail)).EndInit();
            ((ISupportInitialize)(this.GridViewFCompanyDetail)).EndInit();
            ((ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.DBGridFCompany)).EndInit();
            ((ISupportInitialize)(this.bs)).EndInit();
            ((ISupportInitialize)(this.GridViewFCompany)).EndInit();
            ((ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
