namespace alrato.DeskTop.eFactor
{
    partial class FmFactorArchive
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmFactorArchive));
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsFactors = new dsFactor();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDateSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDateLastInquiry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsStatusInInquiry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNationalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFractPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpFilter = new DevExpress.XtraEditors.GroupControl();
            this.btnCall = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowFactor = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsNumberMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxsNumberMax = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cBoxSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxDateMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDateMax = new DevExpress.XtraEditors.TextEdit();
            this.cBoxStatus = new DevExpress.XtraEditors.RadioGroup();
            this.BtnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.PanelBtns = new DevExpress.XtraEditors.PanelControl();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturnArchive = new DevExpress.XtraEditors.SimpleButton();
            this.btnArchive = new DevExpress.XtraEditors.SimpleButton();
            this.dsMessagess = new dsMessages();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).BeginInit();
            this.PanelBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsMessagess)).BeginInit();
            this.SuspendLayout();
            // 
            // bs
            // 
            this.bs.DataMember = "dt";
            this.bs.DataSource = this.dsFactors;
            this.bs.CurrentChanged += new System.EventHandler(this.bs_CurrentChanged);
            this.bs.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bs_ListChanged);
            this.bs.PositionChanged += new System.EventHandler(this.bs_PositionChanged);
            // 
            // dsFactors
            // 
            this.dsFactors.DataSetName = "dsFactor";
            this.dsFactors.Namespace = "http://tempuri.org/dsFactor.xsd";
            this.dsFactors.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DBGrid
            // 
            this.DBGrid.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGrid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DBGrid.Location = new System.Drawing.Point(0, 83);
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGrid.Size = new System.Drawing.Size(1288, 422);
            this.DBGrid.TabIndex = 6;
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewData});
            // 
            // GridViewData
            // 
            this.GridViewData.ActiveFilterEnabled = false;
            this.GridViewData.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GridViewData.Appearance.Row.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewData.ColumnPanelRowHeight = 26;
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iRowNumber,
            this.gridColumn7,
            this.gridColumn8,
            this.colsStatus,
            this.coliNumber,
            this.coliDate,
            this.coliDateSend,
            this.coliDateLastInquiry,
            this.colsStatusInInquiry,
            this.gridColumn4,
            this.colsName,
            this.gridColumn2,
            this.colsType,
            this.colNationalCode,
            this.colFractPrice,
            this.gridColumn5,
            this.gridColumn6,
            this.colPriceInc,
            this.colNetPrice,
            this.colTaxID});
            this.GridViewData.CustomizationFormBounds = new System.Drawing.Rectangle(826, 409, 308, 304);
            this.GridViewData.DetailHeight = 306;
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsCustomization.AllowRowSizing = true;
            this.GridViewData.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsFilter.AllowFilterEditor = false;
            this.GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            this.GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewData.OptionsMenu.ShowFooterItem = true;
            this.GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewData.OptionsSelection.MultiSelect = true;
            this.GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            this.GridViewData.OptionsView.ShowFooter = true;
            this.GridViewData.EndSorting += new System.EventHandler(this.GridViewData_EndSorting);
            this.GridViewData.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.GridViewData_CustomColumnSort);
            this.GridViewData.DoubleClick += new System.EventHandler(this.GridViewData_DoubleClick);
            // 
            // iRowNumber
            // 
            this.iRowNumber.AppearanceCell.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iRowNumber.AppearanceHeader.Options.UseFont = true;
            this.iRowNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iRowNumber.Caption = "ردیف";
            this.iRowNumber.FieldName = "iRowNumber";
            this.iRowNumber.Name = "iRowNumber";
            this.iRowNumber.OptionsColumn.AllowEdit = false;
            this.iRowNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.iRowNumber.OptionsColumn.AllowIncrementalSearch = false;
            this.iRowNumber.OptionsColumn.AllowMove = false;
            this.iRowNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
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
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "نوع";
            this.gridColumn7.FieldName = "sNameinty";
            this.gridColumn7.MinWidth = 23;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.ToolTip = "نوع صورتحساب سامانه ای";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 58;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseFont = true;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "الگو";
            this.gridColumn8.FieldName = "sNamePattern";
            this.gridColumn8.MinWidth = 23;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.ToolTip = "نوع الگوی صورتحساب";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 58;
            // 
            // colsStatus
            // 
            this.colsStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colsStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colsStatus.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsStatus.AppearanceHeader.Options.UseFont = true;
            this.colsStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colsStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatus.Caption = "وضعیت";
            this.colsStatus.FieldName = "sStatus";
            this.colsStatus.Name = "colsStatus";
            this.colsStatus.OptionsColumn.ReadOnly = true;
            this.colsStatus.OptionsFilter.AllowAutoFilter = false;
            this.colsStatus.OptionsFilter.AllowFilter = false;
            this.colsStatus.ToolTip = "وضعیت کنترلی در برنامه کنار";
            this.colsStatus.Visible = true;
            this.colsStatus.VisibleIndex = 3;
            this.colsStatus.Width = 93;
            // 
            // coliNumber
            // 
            this.coliNumber.AppearanceCell.Options.UseTextOptions = true;
            this.coliNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.coliNumber.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.coliNumber.AppearanceHeader.Options.UseFont = true;
            this.coliNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.coliNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliNumber.Caption = "شماره فاکتور";
            this.coliNumber.FieldName = "sNumber";
            this.coliNumber.Name = "coliNumber";
            this.coliNumber.OptionsColumn.ReadOnly = true;
            this.coliNumber.OptionsFilter.AllowAutoFilter = false;
            this.coliNumber.OptionsFilter.AllowFilter = false;
            this.coliNumber.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.coliNumber.Visible = true;
            this.coliNumber.VisibleIndex = 4;
            this.coliNumber.Width = 93;
            // 
            // coliDate
            // 
            this.coliDate.AppearanceCell.Options.UseTextOptions = true;
            this.coliDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.coliDate.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.coliDate.AppearanceHeader.Options.UseFont = true;
            this.coliDate.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDate.Caption = "تاریخ فاکتور";
            this.coliDate.DisplayFormat.FormatString = "iDate";
            this.coliDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDate.FieldName = "iDate";
            this.coliDate.Name = "coliDate";
            this.coliDate.OptionsColumn.AllowEdit = false;
            this.coliDate.OptionsColumn.ReadOnly = true;
            this.coliDate.OptionsFilter.AllowAutoFilter = false;
            this.coliDate.OptionsFilter.AllowFilter = false;
            this.coliDate.ToolTip = "تاریخ اصلی فاکتور";
            this.coliDate.Visible = true;
            this.coliDate.VisibleIndex = 5;
            this.coliDate.Width = 93;
            // 
            // coliDateSend
            // 
            this.coliDateSend.AppearanceCell.Options.UseTextOptions = true;
            this.coliDateSend.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateSend.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.coliDateSend.AppearanceHeader.Options.UseFont = true;
            this.coliDateSend.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDateSend.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateSend.Caption = "تاریخ ارسال به سامانه";
            this.coliDateSend.DisplayFormat.FormatString = "TimeStamp";
            this.coliDateSend.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDateSend.FieldName = "iDateSend";
            this.coliDateSend.Name = "coliDateSend";
            this.coliDateSend.Visible = true;
            this.coliDateSend.VisibleIndex = 7;
            this.coliDateSend.Width = 146;
            // 
            // coliDateLastInquiry
            // 
            this.coliDateLastInquiry.AppearanceCell.Options.UseTextOptions = true;
            this.coliDateLastInquiry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateLastInquiry.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.coliDateLastInquiry.AppearanceHeader.Options.UseFont = true;
            this.coliDateLastInquiry.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDateLastInquiry.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateLastInquiry.Caption = "تاریخ آخربن استعلام";
            this.coliDateLastInquiry.DisplayFormat.FormatString = "TimeStamp";
            this.coliDateLastInquiry.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDateLastInquiry.FieldName = "iDateLastInquiry";
            this.coliDateLastInquiry.Name = "coliDateLastInquiry";
            this.coliDateLastInquiry.OptionsColumn.ReadOnly = true;
            this.coliDateLastInquiry.OptionsFilter.AllowAutoFilter = false;
            this.coliDateLastInquiry.OptionsFilter.AllowFilter = false;
            this.coliDateLastInquiry.Visible = true;
            this.coliDateLastInquiry.VisibleIndex = 8;
            this.coliDateLastInquiry.Width = 146;
            // 
            // colsStatusInInquiry
            // 
            this.colsStatusInInquiry.AppearanceCell.Options.UseTextOptions = true;
            this.colsStatusInInquiry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatusInInquiry.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colsStatusInInquiry.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsStatusInInquiry.AppearanceHeader.Options.UseFont = true;
            this.colsStatusInInquiry.AppearanceHeader.Options.UseTextOptions = true;
            this.colsStatusInInquiry.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatusInInquiry.Caption = "وضعیت در آخرین استعلام";
            this.colsStatusInInquiry.FieldName = "sStatusInInquiry";
            this.colsStatusInInquiry.Name = "colsStatusInInquiry";
            this.colsStatusInInquiry.OptionsColumn.ReadOnly = true;
            this.colsStatusInInquiry.OptionsFilter.AllowAutoFilter = false;
            this.colsStatusInInquiry.OptionsFilter.AllowFilter = false;
            this.colsStatusInInquiry.Visible = true;
            this.colsStatusInInquiry.VisibleIndex = 6;
            this.colsStatusInInquiry.Width = 128;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseFont = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "کد مشتری";
            this.gridColumn4.CustomizationCaption = "کد داخلی";
            this.gridColumn4.FieldName = "sCodeCustomer";
            this.gridColumn4.MinWidth = 23;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.ToolTip = "کد داخلی مشتری";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 10;
            this.gridColumn4.Width = 105;
            // 
            // colsName
            // 
            this.colsName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colsName.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsName.AppearanceHeader.Options.UseFont = true;
            this.colsName.AppearanceHeader.Options.UseTextOptions = true;
            this.colsName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsName.Caption = "نام مشتری";
            this.colsName.FieldName = "sName";
            this.colsName.Name = "colsName";
            this.colsName.OptionsColumn.ReadOnly = true;
            this.colsName.OptionsFilter.AllowAutoFilter = false;
            this.colsName.OptionsFilter.AllowFilter = false;
            this.colsName.Visible = true;
            this.colsName.VisibleIndex = 11;
            this.colsName.Width = 385;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseFont = true;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "شناسه ملی";
            this.gridColumn2.FieldName = "NationalCode";
            this.gridColumn2.MinWidth = 23;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.ToolTip = "کد یا شناسه ملی مشتری";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 12;
            this.gridColumn2.Width = 105;
            // 
            // colsType
            // 
            this.colsType.AppearanceCell.Options.UseTextOptions = true;
            this.colsType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colsType.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsType.AppearanceHeader.Options.UseFont = true;
            this.colsType.AppearanceHeader.Options.UseTextOptions = true;
            this.colsType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsType.Caption = "نوع / وضعیت در سامانه";
            this.colsType.FieldName = "sType";
            this.colsType.Name = "colsType";
            this.colsType.OptionsColumn.ReadOnly = true;
            this.colsType.OptionsFilter.AllowAutoFilter = false;
            this.colsType.OptionsFilter.AllowFilter = false;
            this.colsType.ToolTip = "اطلاعات سامانه ای فاکتور";
            this.colsType.Visible = true;
            this.colsType.VisibleIndex = 13;
            this.colsType.Width = 222;
            // 
            // colNationalCode
            // 
            this.colNationalCode.AppearanceCell.Options.UseTextOptions = true;
            this.colNationalCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNationalCode.AppearanceHeader.Options.UseFont = true;
            this.colNationalCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colNationalCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNationalCode.Caption = "مبلغ ناخالص";
            this.colNationalCode.DisplayFormat.FormatString = "Number";
            this.colNationalCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNationalCode.FieldName = "TotalPrice";
            this.colNationalCode.Name = "colNationalCode";
            this.colNationalCode.OptionsColumn.ReadOnly = true;
            this.colNationalCode.OptionsFilter.AllowAutoFilter = false;
            this.colNationalCode.OptionsFilter.AllowFilter = false;
            this.colNationalCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colNationalCode.ToolTip = "حاصل تعداد در نرخ کالا";
            this.colNationalCode.Visible = true;
            this.colNationalCode.VisibleIndex = 14;
            this.colNationalCode.Width = 140;
            // 
            // colFractPrice
            // 
            this.colFractPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colFractPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFractPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colFractPrice.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colFractPrice.AppearanceHeader.Options.UseFont = true;
            this.colFractPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colFractPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFractPrice.Caption = "مبلغ نخفیف";
            this.colFractPrice.DisplayFormat.FormatString = "Number";
            this.colFractPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colFractPrice.FieldName = "FractPrice";
            this.colFractPrice.Name = "colFractPrice";
            this.colFractPrice.OptionsColumn.ReadOnly = true;
            this.colFractPrice.OptionsFilter.AllowFilter = false;
            this.colFractPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colFractPrice.Visible = true;
            this.colFractPrice.VisibleIndex = 15;
            this.colFractPrice.Width = 111;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn5.AppearanceHeader.Options.UseFont = true;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "مبلغ مالیات";
            this.gridColumn5.DisplayFormat.FormatString = "Number";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn5.FieldName = "Tax";
            this.gridColumn5.MinWidth = 23;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn5.ToolTip = "مبلغ مالیات بر ارزش افزوده";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 16;
            this.gridColumn5.Width = 111;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn6.AppearanceHeader.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "سایر کسور";
            this.gridColumn6.DisplayFormat.FormatString = "Number";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn6.FieldName = "LegalDec";
            this.gridColumn6.MinWidth = 23;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn6.ToolTip = "سایر کسور قانونی";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 17;
            this.gridColumn6.Width = 82;
            // 
            // colPriceInc
            // 
            this.colPriceInc.AppearanceCell.Options.UseTextOptions = true;
            this.colPriceInc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPriceInc.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.colPriceInc.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colPriceInc.AppearanceHeader.Options.UseFont = true;
            this.colPriceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colPriceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPriceInc.Caption = "سایر اضافات";
            this.colPriceInc.DisplayFormat.FormatString = "Number";
            this.colPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPriceInc.FieldName = "LegalInc";
            this.colPriceInc.Name = "colPriceInc";
            this.colPriceInc.OptionsColumn.ReadOnly = true;
            this.colPriceInc.OptionsFilter.AllowAutoFilter = false;
            this.colPriceInc.OptionsFilter.AllowFilter = false;
            this.colPriceInc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colPriceInc.ToolTip = "سایر اضافات قانونی";
            this.colPriceInc.Visible = true;
            this.colPriceInc.VisibleIndex = 18;
            this.colPriceInc.Width = 82;
            // 
            // colNetPrice
            // 
            this.colNetPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colNetPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNetPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.colNetPrice.AppearanceHeader.Options.UseFont = true;
            this.colNetPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colNetPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNetPrice.Caption = "مبلغ کل";
            this.colNetPrice.DisplayFormat.FormatString = "Number";
            this.colNetPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNetPrice.FieldName = "NetPrice";
            this.colNetPrice.Name = "colNetPrice";
            this.colNetPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colNetPrice.ToolTip = "مبلغ پرداختی بر عهده مشتری";
            this.colNetPrice.Visible = true;
            this.colNetPrice.VisibleIndex = 19;
            this.colNetPrice.Width = 140;
            // 
            // colTaxID
            // 
            this.colTaxID.AppearanceCell.Options.UseTextOptions = true;
            this.colTaxID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTaxID.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.colTaxID.AppearanceHeader.Options.UseFont = true;
            this.colTaxID.AppearanceHeader.Options.UseTextOptions = true;
            this.colTaxID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTaxID.Caption = "شماره منحصر به فرد مالیاتی";
            this.colTaxID.FieldName = "TaxID";
            this.colTaxID.Name = "colTaxID";
            this.colTaxID.ToolTip = "شماره یکتای فاکتور در سامانه";
            this.colTaxID.Visible = true;
            this.colTaxID.VisibleIndex = 9;
            this.colTaxID.Width = 198;
            // 
            // grpFilter
            // 
            this.grpFilter.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grpFilter.AppearanceCaption.Options.UseFont = true;
            this.grpFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpFilter.Controls.Add(this.btnCall);
            this.grpFilter.Controls.Add(this.btnShowFactor);
            this.grpFilter.Controls.Add(this.btnPrint);
            this.grpFilter.Controls.Add(this.panelControl3);
            this.grpFilter.Controls.Add(this.panelControl2);
            this.grpFilter.Controls.Add(this.cBoxStatus);
            this.grpFilter.Controls.Add(this.BtnExcel);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.grpFilter.Location = new System.Drawing.Point(0, 0);
            this.grpFilter.Margin = new System.Windows.Forms.Padding(4);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(1288, 83);
            this.grpFilter.TabIndex = 4;
            // 
            // btnCall
            // 
            this.btnCall.Appearance.Options.UseTextOptions = true;
            this.btnCall.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCall.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCall.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCall.ImageOptions.SvgImage")));
            this.btnCall.Location = new System.Drawing.Point(210, 0);
            this.btnCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCall.Name = "btnCall";
            this.btnCall.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnCall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCall.Size = new System.Drawing.Size(768, 83);
            this.btnCall.TabIndex = 18;
            this.btnCall.Text = "بازخوانی";
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnShowFactor
            // 
            this.btnShowFactor.Appearance.Options.UseTextOptions = true;
            this.btnShowFactor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnShowFactor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnShowFactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnShowFactor.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnShowFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShowFactor.ImageOptions.SvgImage")));
            this.btnShowFactor.Location = new System.Drawing.Point(140, 0);
            this.btnShowFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowFactor.Name = "btnShowFactor";
            this.btnShowFactor.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnShowFactor.Size = new System.Drawing.Size(70, 83);
            this.btnShowFactor.TabIndex = 16;
            this.btnShowFactor.Text = "مشاهده";
            this.btnShowFactor.ToolTip = "مشاهده ریز اطلاعات فاکتور انتخاب شده";
            this.btnShowFactor.Click += new System.EventHandler(this.btnShowFactor_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = true;
            this.btnPrint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnPrint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrint.ImageOptions.SvgImage")));
            this.btnPrint.Location = new System.Drawing.Point(70, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnPrint.Size = new System.Drawing.Size(70, 83);
            this.btnPrint.TabIndex = 110;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.ToolTip = "چاپ فاکتور ردیف انتخابی";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.textBoxsNumberMin);
            this.panelControl3.Controls.Add(this.textBoxsNumberMax);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Location = new System.Drawing.Point(978, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(100, 83);
            this.panelControl3.TabIndex = 108;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(96, 25);
            this.labelControl2.TabIndex = 104;
            this.labelControl2.Text = "شماره فاکتور";
            // 
            // textBoxsNumberMin
            // 
            this.textBoxsNumberMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxsNumberMin.Location = new System.Drawing.Point(2, 27);
            this.textBoxsNumberMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxsNumberMin.Name = "textBoxsNumberMin";
            this.textBoxsNumberMin.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxsNumberMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxsNumberMin.Properties.AutoHeight = false;
            this.textBoxsNumberMin.Properties.Name = "textBoxsNumberMin";
            this.textBoxsNumberMin.Size = new System.Drawing.Size(96, 27);
            this.textBoxsNumberMin.TabIndex = 102;
            this.textBoxsNumberMin.ToolTip = "شماره فاکتور شروع";
            // 
            // textBoxsNumberMax
            // 
            this.textBoxsNumberMax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxsNumberMax.Location = new System.Drawing.Point(2, 54);
            this.textBoxsNumberMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxsNumberMax.Name = "textBoxsNumberMax";
            this.textBoxsNumberMax.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxsNumberMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxsNumberMax.Properties.AutoHeight = false;
            this.textBoxsNumberMax.Size = new System.Drawing.Size(96, 27);
            this.textBoxsNumberMax.TabIndex = 103;
            this.textBoxsNumberMax.ToolTip = "شماره فاکتور پایان";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cBoxSeason);
            this.panelControl2.Controls.Add(this.textBoxDateMin);
            this.panelControl2.Controls.Add(this.textBoxDateMax);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(1078, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(100, 83);
            this.panelControl2.TabIndex = 107;
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Dock = System.Windows.Forms.DockStyle.Top;
            this.cBoxSeason.Location = new System.Drawing.Point(2, 2);
            this.cBoxSeason.Name = "cBoxSeason";
            this.cBoxSeason.Properties.AutoComplete = false;
            this.cBoxSeason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBoxSeason.Properties.Items.AddRange(new object[] {
            "بهار",
            "تابستان",
            "پاییز",
            "زمستان"});
            this.cBoxSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cBoxSeason.Size = new System.Drawing.Size(96, 20);
            this.cBoxSeason.TabIndex = 20;
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // textBoxDateMin
            // 
            this.textBoxDateMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxDateMin.EditValue = "____/__/__";
            this.textBoxDateMin.Location = new System.Drawing.Point(2, 27);
            this.textBoxDateMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxDateMin.Name = "textBoxDateMin";
            this.textBoxDateMin.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxDateMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxDateMin.Properties.AutoHeight = false;
            this.textBoxDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textBoxDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.textBoxDateMin.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            this.textBoxDateMin.Properties.MaskSettings.Set("saveLiterals", true);
            this.textBoxDateMin.Properties.MaskSettings.Set("culture", "");
            this.textBoxDateMin.Properties.NullText = "    /  /";
            this.textBoxDateMin.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxDateMin.Size = new System.Drawing.Size(96, 27);
            this.textBoxDateMin.TabIndex = 15;
            this.textBoxDateMin.ToolTip = "تاریخ شروع";
            this.textBoxDateMin.Leave += new System.EventHandler(this.textBoxDateMin_Leave);
            // 
            // textBoxDateMax
            // 
            this.textBoxDateMax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxDateMax.EditValue = "____/__/__";
            this.textBoxDateMax.Location = new System.Drawing.Point(2, 54);
            this.textBoxDateMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxDateMax.Name = "textBoxDateMax";
            this.textBoxDateMax.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxDateMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxDateMax.Properties.AutoHeight = false;
            this.textBoxDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textBoxDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.textBoxDateMax.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            this.textBoxDateMax.Properties.MaskSettings.Set("saveLiterals", true);
            this.textBoxDateMax.Properties.MaskSettings.Set("culture", "");
            this.textBoxDateMax.Properties.NullText = "    /  /";
            this.textBoxDateMax.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxDateMax.Size = new System.Drawing.Size(96, 27);
            this.textBoxDateMax.TabIndex = 16;
            this.textBoxDateMax.ToolTip = "تاریخ پایان";
            this.textBoxDateMax.Leave += new System.EventHandler(this.textBoxDateMin_Leave);
            // 
            // cBoxStatus
            // 
            this.cBoxStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxStatus.Location = new System.Drawing.Point(1178, 0);
            this.cBoxStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatus.Name = "cBoxStatus";
            this.cBoxStatus.Properties.Columns = 1;
            this.cBoxStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "بایگانی نشده"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "بایگانی شده")});
            this.cBoxStatus.Size = new System.Drawing.Size(110, 83);
            this.cBoxStatus.TabIndex = 105;
            this.cBoxStatus.ToolTip = "وضعیت فاکتور";
            // 
            // BtnExcel
            // 
            this.BtnExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnExcel.ImageOptions.SvgImage")));
            this.BtnExcel.Location = new System.Drawing.Point(0, 0);
            this.BtnExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnExcel.Name = "BtnExcel";
            this.BtnExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.BtnExcel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtnExcel.Size = new System.Drawing.Size(70, 83);
            this.BtnExcel.TabIndex = 114;
            this.BtnExcel.Text = "اکسل";
            this.BtnExcel.ToolTip = "ارسال به اکسل";
            this.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            // 
            // PanelBtns
            // 
            this.PanelBtns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelBtns.Controls.Add(this.btnDel);
            this.PanelBtns.Controls.Add(this.btnEdit);
            this.PanelBtns.Controls.Add(this.btnReturnArchive);
            this.PanelBtns.Controls.Add(this.btnArchive);
            this.PanelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBtns.Location = new System.Drawing.Point(0, 505);
            this.PanelBtns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PanelBtns.Name = "PanelBtns";
            this.PanelBtns.Size = new System.Drawing.Size(1288, 60);
            this.PanelBtns.TabIndex = 7;
            // 
            // btnDel
            // 
            this.btnDel.Appearance.Options.UseTextOptions = true;
            this.btnDel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnDel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnDel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDel.ImageOptions.SvgImage")));
            this.btnDel.Location = new System.Drawing.Point(848, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnDel.Size = new System.Drawing.Size(110, 60);
            this.btnDel.TabIndex = 17;
            this.btnDel.Text = "حذف";
            this.btnDel.ToolTip = " حذف فاکتور ردیف انتخاب شده";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Options.UseTextOptions = true;
            this.btnEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnEdit.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEdit.ImageOptions.SvgImage")));
            this.btnEdit.Location = new System.Drawing.Point(958, 0);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnEdit.Size = new System.Drawing.Size(110, 60);
            this.btnEdit.TabIndex = 111;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.ToolTip = "اصلاح فاکتور";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnReturnArchive
            // 
            this.btnReturnArchive.Appearance.Options.UseTextOptions = true;
            this.btnReturnArchive.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReturnArchive.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnReturnArchive.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReturnArchive.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnReturnArchive.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReturnArchive.ImageOptions.SvgImage")));
            this.btnReturnArchive.Location = new System.Drawing.Point(1068, 0);
            this.btnReturnArchive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReturnArchive.Name = "btnReturnArchive";
            this.btnReturnArchive.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnReturnArchive.Size = new System.Drawing.Size(110, 60);
            this.btnReturnArchive.TabIndex = 19;
            this.btnReturnArchive.Text = "برگشت از بایگانی ";
            this.btnReturnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // btnArchive
            // 
            this.btnArchive.Appearance.Options.UseTextOptions = true;
            this.btnArchive.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnArchive.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnArchive.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnArchive.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnArchive.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnArchive.ImageOptions.SvgImage")));
            this.btnArchive.Location = new System.Drawing.Point(1178, 0);
            this.btnArchive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnArchive.Size = new System.Drawing.Size(110, 60);
            this.btnArchive.TabIndex = 112;
            this.btnArchive.Text = "بایگانی شود";
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // dsMessagess
            // 
            this.dsMessagess.DataSetName = "dsMessages";
            this.dsMessagess.Namespace = "http://tempuri.org/dsMessages.xsd";
            this.dsMessagess.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FmFactorArchive
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 565);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.PanelBtns);
            this.Controls.Add(this.grpFilter);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FmFactorArchive";
            this.Text = "فاکتور ها";
            this.Load += new System.EventHandler(this.fmFactor_Load);
            this.Shown += new System.EventHandler(this.fmFactor_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmFactor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).EndInit();
            this.PanelBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsMessagess)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bs;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraGrid.Columns.GridColumn iRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colsName;
        private DevExpress.XtraGrid.Columns.GridColumn colsStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colNationalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFractPrice;
        private DevExpress.XtraGrid.Columns.GridColumn coliNumber;
        private DevExpress.XtraGrid.Columns.GridColumn coliDate;
        private DevExpress.XtraGrid.Columns.GridColumn colsType;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colsStatusInInquiry;
        private DevExpress.XtraGrid.Columns.GridColumn coliDateLastInquiry;
        private DevExpress.XtraEditors.GroupControl grpFilter;
        private DevExpress.XtraEditors.SimpleButton btnCall;
        private DevExpress.XtraEditors.TextEdit textBoxDateMax;
        private DevExpress.XtraEditors.TextEdit textBoxDateMin;
        private DevExpress.XtraEditors.TextEdit textBoxsNumberMax;
        private DevExpress.XtraEditors.TextEdit textBoxsNumberMin;
        private DevExpress.XtraEditors.PanelControl PanelBtns;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnShowFactor;
        private DevExpress.XtraEditors.SimpleButton btnReturnArchive;
        private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxID;
        private DevExpress.XtraGrid.Columns.GridColumn coliDateSend;
        private DevExpress.XtraEditors.RadioGroup cBoxStatus;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private dsFactor dsFactors;
        private dsMessages dsMessagess;
        private DevExpress.XtraEditors.SimpleButton btnArchive;
        protected DevExpress.XtraEditors.SimpleButton BtnExcel;
        private DevExpress.XtraEditors.ComboBoxEdit cBoxSeason;
    }
}
