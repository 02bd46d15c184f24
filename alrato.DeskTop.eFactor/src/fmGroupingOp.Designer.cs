namespace alrato.DeskTop.eFactor
{
    partial class fmGroupingOp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmGroupingOp));
            this.grpFilter = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.DBTypeOp = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRun = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCall = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsNumberMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxsNumberMax = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cBoxSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxDateMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDateMax = new DevExpress.XtraEditors.TextEdit();
            this.cBoxStatusInSystem = new DevExpress.XtraEditors.RadioGroup();
            this.cBoxStatus = new DevExpress.XtraEditors.RadioGroup();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsFactors = new dsFactor();
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNationalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFractPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBTypeOp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grpFilter.AppearanceCaption.Options.UseFont = true;
            this.grpFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpFilter.Controls.Add(this.panelControl1);
            this.grpFilter.Controls.Add(this.BtnExcel);
            this.grpFilter.Controls.Add(this.btnCall);
            this.grpFilter.Controls.Add(this.panelControl3);
            this.grpFilter.Controls.Add(this.panelControl2);
            this.grpFilter.Controls.Add(this.cBoxStatusInSystem);
            this.grpFilter.Controls.Add(this.cBoxStatus);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.grpFilter.Location = new System.Drawing.Point(0, 0);
            this.grpFilter.Margin = new System.Windows.Forms.Padding(4);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(975, 83);
            this.grpFilter.TabIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.btnRun);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(425, 83);
            this.panelControl1.TabIndex = 106;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.DBTypeOp);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(84, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(339, 79);
            this.panelControl4.TabIndex = 108;
            // 
            // DBTypeOp
            // 
            this.DBTypeOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBTypeOp.EditValue = "همه\t";
            this.DBTypeOp.Location = new System.Drawing.Point(2, 42);
            this.DBTypeOp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBTypeOp.Name = "DBTypeOp";
            this.DBTypeOp.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DBTypeOp.Properties.Appearance.Options.UseFont = true;
            this.DBTypeOp.Properties.AutoHeight = false;
            this.DBTypeOp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DBTypeOp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sTitle", "لیست عملیات", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.DBTypeOp.Properties.NullText = "";
            this.DBTypeOp.Properties.PopupSizeable = false;
            this.DBTypeOp.Size = new System.Drawing.Size(335, 35);
            this.DBTypeOp.TabIndex = 2;
            this.DBTypeOp.ToolTip = "لطفا یکی از از عملیات را برای اجرا انتخاب نمایید";
            this.DBTypeOp.EditValueChanged += new System.EventHandler(this.DBTypeOp_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.labelControl1.Size = new System.Drawing.Size(335, 40);
            this.labelControl1.TabIndex = 105;
            this.labelControl1.Text = "نوع عملیات (برای اعمال گروهی) از گزینه های زیر انتخاب شود:";
            this.labelControl1.ToolTip = "انتخاب نوع عملیات";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // btnRun
            // 
            this.btnRun.Appearance.Options.UseTextOptions = true;
            this.btnRun.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnRun.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRun.Enabled = false;
            this.btnRun.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRun.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRun.ImageOptions.SvgImage")));
            this.btnRun.Location = new System.Drawing.Point(2, 2);
            this.btnRun.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRun.Name = "btnRun";
            this.btnRun.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnRun.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRun.Size = new System.Drawing.Size(82, 79);
            this.btnRun.TabIndex = 107;
            this.btnRun.Text = "انجام عملیات";
            this.btnRun.ToolTip = "انجام عملیات انتخاب شده بر روی کلیه ستون های بالا";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // BtnExcel
            // 
            this.BtnExcel.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnExcel.ImageOptions.SvgImage")));
            this.BtnExcel.Location = new System.Drawing.Point(425, 0);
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
            // btnCall
            // 
            this.btnCall.Appearance.Options.UseTextOptions = true;
            this.btnCall.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCall.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCall.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCall.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCall.ImageOptions.SvgImage")));
            this.btnCall.Location = new System.Drawing.Point(495, 0);
            this.btnCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCall.Name = "btnCall";
            this.btnCall.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnCall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCall.Size = new System.Drawing.Size(80, 83);
            this.btnCall.TabIndex = 18;
            this.btnCall.Text = "بازخوانی";
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.textBoxsNumberMin);
            this.panelControl3.Controls.Add(this.textBoxsNumberMax);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Location = new System.Drawing.Point(575, 0);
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
            this.panelControl2.Location = new System.Drawing.Point(675, 0);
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
            this.cBoxSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cBoxSeason.Size = new System.Drawing.Size(96, 20);
            this.cBoxSeason.TabIndex = 19;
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
            // 
            // cBoxStatusInSystem
            // 
            this.cBoxStatusInSystem.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxStatusInSystem.Location = new System.Drawing.Point(775, 0);
            this.cBoxStatusInSystem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatusInSystem.Name = "cBoxStatusInSystem";
            this.cBoxStatusInSystem.Properties.Columns = 1;
            this.cBoxStatusInSystem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "همه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ارسال نشده"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "استعلام با خطا ")});
            this.cBoxStatusInSystem.Size = new System.Drawing.Size(110, 83);
            this.cBoxStatusInSystem.TabIndex = 104;
            this.cBoxStatusInSystem.ToolTip = "وضعیت در سامانه";
            // 
            // cBoxStatus
            // 
            this.cBoxStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxStatus.Location = new System.Drawing.Point(885, 0);
            this.cBoxStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatus.Name = "cBoxStatus";
            this.cBoxStatus.Properties.Columns = 1;
            this.cBoxStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "همه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ثبت اولیه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "تایید")});
            this.cBoxStatus.Size = new System.Drawing.Size(90, 83);
            this.cBoxStatus.TabIndex = 115;
            this.cBoxStatus.ToolTip = "وضعیت فاکتور";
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
            this.DBGrid.Size = new System.Drawing.Size(975, 360);
            this.DBGrid.TabIndex = 9;
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewData});
            // 
            // bs
            // 
            this.bs.DataMember = "dt";
            this.bs.DataSource = this.dsFactors;
            // 
            // dsFactors
            // 
            this.dsFactors.DataSetName = "dsFactor";
            this.dsFactors.Namespace = "http://tempuri.org/dsFactor.xsd";
            this.dsFactors.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            this.gridColumn1,
            this.coliDate,
            this.gridColumn4,
            this.colsName,
            this.gridColumn16,
            this.colsType,
            this.colNationalCode,
            this.colFractPrice,
            this.gridColumn5,
            this.gridColumn6,
            this.colPriceInc,
            this.colNetPrice,
            this.colTaxID,
            this.gridColumn14});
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
            this.coliNumber.VisibleIndex = 5;
            this.coliNumber.Width = 93;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            this.gridColumn1.Caption = "شماره اعلامی";
            this.gridColumn1.FieldName = "iNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 7;
            this.gridColumn1.Width = 97;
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
            this.coliDate.VisibleIndex = 6;
            this.coliDate.Width = 93;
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
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseFont = true;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "کد اقتصادی";
            this.gridColumn16.FieldName = "eCode";
            this.gridColumn16.MinWidth = 23;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.ToolTip = "کد اقتصادی";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 12;
            this.gridColumn16.Width = 117;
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
            this.colsType.VisibleIndex = 4;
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
            this.colNationalCode.VisibleIndex = 13;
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
            this.colFractPrice.VisibleIndex = 14;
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
            this.gridColumn5.VisibleIndex = 15;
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
            this.gridColumn6.VisibleIndex = 16;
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
            this.colPriceInc.VisibleIndex = 17;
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
            this.colNetPrice.VisibleIndex = 18;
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
            this.colTaxID.VisibleIndex = 8;
            this.colTaxID.Width = 198;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseFont = true;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "فاکتور مرجع";
            this.gridColumn14.FieldName = "irtaxid";
            this.gridColumn14.MinWidth = 23;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.ToolTip = "شماره منحصر به فرد مالیاتی مرجع";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 9;
            this.gridColumn14.Width = 198;
            // 
            // fmGroupingOp
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 443);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.grpFilter);
            this.Name = "fmGroupingOp";
            this.Text = "عملیات گروهی";
            this.Load += new System.EventHandler(this.fmGroupingOp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DBTypeOp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl grpFilter;
        private DevExpress.XtraEditors.SimpleButton btnCall;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textBoxsNumberMin;
        private DevExpress.XtraEditors.TextEdit textBoxsNumberMax;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cBoxSeason;
        private DevExpress.XtraEditors.TextEdit textBoxDateMin;
        private DevExpress.XtraEditors.TextEdit textBoxDateMax;
        private DevExpress.XtraEditors.RadioGroup cBoxStatusInSystem;
        protected DevExpress.XtraEditors.SimpleButton BtnExcel;
        private DevExpress.XtraEditors.RadioGroup cBoxStatus;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraGrid.Columns.GridColumn iRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn colsStatus;
        private DevExpress.XtraGrid.Columns.GridColumn coliNumber;
        private DevExpress.XtraGrid.Columns.GridColumn coliDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colsName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn colsType;
        private DevExpress.XtraGrid.Columns.GridColumn colNationalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFractPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit DBTypeOp;
        private DevExpress.XtraEditors.SimpleButton btnRun;
        private dsFactor dsFactors;
        private System.Windows.Forms.BindingSource bs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
    }
}
