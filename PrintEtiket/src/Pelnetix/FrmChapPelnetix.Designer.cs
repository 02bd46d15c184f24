namespace PrintEtiket.Pelnetix
{
    partial class FrmChapPelnetix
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrmSplashScreen), true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChapPelnetix));
            this.txtResidCode = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNoeName = new System.Windows.Forms.Label();
            this.txtNoe = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.btnLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.txtSalmali = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSearchFormat = new DevExpress.XtraEditors.SimpleButton();
            this.cboPrintFormats = new DevExpress.XtraEditors.LookUpEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintFormat = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.bsiCreateNewFormat = new DevExpress.XtraBars.BarSubItem();
            this.bsiKalaImages = new DevExpress.XtraBars.BarSubItem();
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.bsiSetting = new DevExpress.XtraBars.BarSubItem();
            this.bsiAbout = new DevExpress.XtraBars.BarSubItem();
            this.bsiExit = new DevExpress.XtraBars.BarSubItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtResidCode.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalmali.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintFormats.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // txtResidCode
            // 
            this.txtResidCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtResidCode.EnterMoveNextControl = true;
            this.txtResidCode.Location = new System.Drawing.Point(521, 13);
            this.txtResidCode.Name = "txtResidCode";
            this.txtResidCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtResidCode.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtResidCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtResidCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtResidCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtResidCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtResidCode.Properties.MaxLength = 12;
            this.txtResidCode.Size = new System.Drawing.Size(103, 20);
            this.txtResidCode.TabIndex = 1;
            this.txtResidCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResidCode_KeyDown);
            this.txtResidCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox2_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(632, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "رسید : ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNoeName);
            this.panel1.Controls.Add(this.txtNoe);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnLoadData);
            this.panel1.Controls.Add(this.txtSalmali);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblCount);
            this.panel1.Controls.Add(this.txtResidCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 66);
            this.panel1.TabIndex = 0;
            // 
            // lblNoeName
            // 
            this.lblNoeName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblNoeName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)178);
            this.lblNoeName.ForeColor = System.Drawing.Color.Green;
            this.lblNoeName.Location = new System.Drawing.Point(521, 40);
            this.lblNoeName.Name = "lblNoeName";
            this.lblNoeName.Size = new System.Drawing.Size(310, 18);
            this.lblNoeName.TabIndex = 6;
            // 
            // txtNoe
            // 
            this.txtNoe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoe.EnterMoveNextControl = true;
            this.txtNoe.Location = new System.Drawing.Point(686, 13);
            this.txtNoe.Name = "txtNoe";
            this.txtNoe.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoe.Properties.MaxLength = 10;
            this.txtNoe.Size = new System.Drawing.Size(90, 20);
            this.txtNoe.TabIndex = 0;
            this.txtNoe.TextChanged += new System.EventHandler(this.txtNoe_TextChanged);
            this.txtNoe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoe_KeyDown);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(780, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "عملیات : ";
            // 
            // btnLoadData
            // 
            this.btnLoadData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnLoadData.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLoadData.ImageOptions.Image");
            this.btnLoadData.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnLoadData.Location = new System.Drawing.Point(379, 11);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(110, 40);
            this.btnLoadData.TabIndex = 2;
            this.btnLoadData.Text = "  تایید";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // txtSalmali
            // 
            this.txtSalmali.EditValue = "1402";
            this.txtSalmali.Location = new System.Drawing.Point(12, 31);
            this.txtSalmali.Name = "txtSalmali";
            this.txtSalmali.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSalmali.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtSalmali.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSalmali.Size = new System.Drawing.Size(53, 20);
            this.txtSalmali.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "دوره مالی";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)178);
            this.lblCount.ForeColor = System.Drawing.Color.IndianRed;
            this.lblCount.Location = new System.Drawing.Point(72, 13);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(198, 38);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = "تعداد : 0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSearchFormat);
            this.panel2.Controls.Add(this.cboPrintFormats);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnPreview);
            this.panel2.Controls.Add(this.btnPrintFormat);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 610);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 74);
            this.panel2.TabIndex = 11;
            // 
            // btnSearchFormat
            // 
            this.btnSearchFormat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearchFormat.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSearchFormat.ImageOptions.Image");
            this.btnSearchFormat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnSearchFormat.Location = new System.Drawing.Point(532, 27);
            this.btnSearchFormat.Name = "btnSearchFormat";
            this.btnSearchFormat.Size = new System.Drawing.Size(24, 20);
            this.btnSearchFormat.TabIndex = 17;
            this.btnSearchFormat.Click += new System.EventHandler(this.btnSearchFormat_Click);
            // 
            // cboPrintFormats
            // 
            this.cboPrintFormats.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboPrintFormats.Location = new System.Drawing.Point(554, 27);
            this.cboPrintFormats.Name = "cboPrintFormats";
            this.cboPrintFormats.Properties.NullText = "[هیچ قالبی وجود ندارد!]";
            this.cboPrintFormats.Size = new System.Drawing.Size(231, 20);
            this.cboPrintFormats.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(786, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "قالب : ";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPreview.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPreview.ImageOptions.Image");
            this.btnPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPreview.Location = new System.Drawing.Point(243, 15);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(131, 45);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "پیش نمایش";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrintFormat
            // 
            this.btnPrintFormat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrintFormat.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrintFormat.ImageOptions.Image");
            this.btnPrintFormat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPrintFormat.Location = new System.Drawing.Point(380, 15);
            this.btnPrintFormat.Name = "btnPrintFormat";
            this.btnPrintFormat.Size = new System.Drawing.Size(131, 45);
            this.btnPrintFormat.TabIndex = 1;
            this.btnPrintFormat.Text = "چاپ";
            this.btnPrintFormat.Click += new System.EventHandler(this.btnPrintFormat_Click);
            // 
            // button1
            // 
            this.button1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("button1.ImageOptions.Image");
            this.button1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.button1.Location = new System.Drawing.Point(6, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 34);
            this.button1.TabIndex = 3;
            this.button1.Text = "فیلتر انتخابی";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 86);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(849, 524);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Excel files|*.xls;*.xlsx";
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.bsiSetting,
            this.bsiAbout,
            this.bsiExit,
            this.bsiCreateNewFormat,
            this.bsiKalaImages,
            this.skinBarSubItem1});
            this.barManager1.MainMenu = this.bar3;
            this.barManager1.MaxItemId = 10;
            // 
            // bar3
            // 
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.skinBarSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiExit)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "اطلاعات پایه";
            this.barSubItem1.Id = 2;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bsiCreateNewFormat, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiKalaImages)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // bsiCreateNewFormat
            // 
            this.bsiCreateNewFormat.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.bsiCreateNewFormat.Caption = "قالب های چاپ";
            this.bsiCreateNewFormat.Id = 7;
            this.bsiCreateNewFormat.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.Image");
            this.bsiCreateNewFormat.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bsiCreateNewFormat.ImageOptions.LargeImage");
            this.bsiCreateNewFormat.Name = "bsiCreateNewFormat";
            this.bsiCreateNewFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiCreateNewFormat_ItemClick);
            // 
            // bsiKalaImages
            // 
            this.bsiKalaImages.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.bsiKalaImages.Caption = "تصویر محصولات";
            this.bsiKalaImages.Id = 8;
            this.bsiKalaImages.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bsiKalaImages.ImageOptions.Image");
            this.bsiKalaImages.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bsiKalaImages.ImageOptions.LargeImage");
            this.bsiKalaImages.Name = "bsiKalaImages";
            this.bsiKalaImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiKalaImages_ItemClick);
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
            this.bsiSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiSetting_ItemClick);
            // 
            // bsiAbout
            // 
            this.bsiAbout.Caption = "درباره";
            this.bsiAbout.Id = 4;
            this.bsiAbout.Name = "bsiAbout";
            this.bsiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiAbout_ItemClick);
            // 
            // bsiExit
            // 
            this.bsiExit.Caption = "خروج";
            this.bsiExit.Id = 5;
            this.bsiExit.Name = "bsiExit";
            this.bsiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiExit_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(849, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 684);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(849, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 664);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(849, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 664);
            // 
            // FrmChapPelnetix
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 684);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            this.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("FrmChapPelnetix.IconOptions.Icon");
            this.KeyPreview = true;
            this.Name = "FrmChapPelnetix";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چاپ بارکد";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.txtResidCode.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalmali.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintFormats.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtResidCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCount;
        private DevExpress.XtraEditors.TextEdit txtSalmali;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SimpleButton button1;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnPrintFormat;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnLoadData;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblNoeName;
        private DevExpress.XtraEditors.TextEdit txtNoe;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem bsiCreateNewFormat;
        private DevExpress.XtraBars.BarSubItem bsiKalaImages;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        private DevExpress.XtraBars.BarSubItem bsiSetting;
        private DevExpress.XtraBars.BarSubItem bsiAbout;
        private DevExpress.XtraBars.BarSubItem bsiExit;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnSearchFormat;
        private DevExpress.XtraEditors.LookUpEdit cboPrintFormats;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
    }
}
