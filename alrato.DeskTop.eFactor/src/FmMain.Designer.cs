namespace alrato.DeskTop.eFactor
{
    partial class FmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnSkin = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.defaultLookAndFeels = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.documentManagers = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.accordionControlElement4 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.accordionControls = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.mgManag = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemSetting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemChangePass = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemUsers = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgClose = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgBase = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemUnit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemEntity = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemCustomer = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemCustomerCheck = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemSalesContract = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemCity = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemGoods = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.import_Data = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.Factor_1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemExcelInternal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemGetFromView = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemInsert = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mExportFactor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemGetExcelPattern7 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemImportFromViewExport = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgOP = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemOpControls = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorManagment = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemOpSendFactor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgChange = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorCancel = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorReturn = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorEditExcel = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemFactorArchive = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgRpt = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemRptDashBord = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemRptAnaliz = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemContradiction = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemSendManagement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemRptFactor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mgTools = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemRunLine = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemGroupingOp = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemChnageCompany = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemSaveTaxID = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mItemOp = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acFinancialCompany = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.LabelDateNow = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.LabelUser = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.LabelCompany = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.repositoryItemRibbonSearchEdit1 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit2 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit3 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit4 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit5 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit6 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit6)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "cancel_32x32.png");
            this.imageCollection1.Images.SetKeyName(1, "ide_32x32.png");
            this.imageCollection1.Images.SetKeyName(2, "functionscube_32x32.png");
            this.imageCollection1.Images.SetKeyName(3, "show_32x32.png");
            this.imageCollection1.Images.SetKeyName(4, "bopermission_32x32.png");
            this.imageCollection1.Images.SetKeyName(5, "finishmerge_32x32.png");
            this.imageCollection1.Images.SetKeyName(6, "info_32x32.png");
            this.imageCollection1.Images.SetKeyName(7, "packageproduct_32x32.png");
            this.imageCollection1.Images.SetKeyName(8, "pastespecial_32x32.png");
            this.imageCollection1.Images.SetKeyName(9, "kpi_32x32.png");
            this.imageCollection1.Images.SetKeyName(10, "documentmap_32x32.png");
            this.imageCollection1.Images.SetKeyName(11, "publicfix_32x32.png");
            this.imageCollection1.Images.SetKeyName(12, "exporttoxls_32x32.png");
            this.imageCollection1.Images.SetKeyName(13, "deleteheader_32x32.png");
            this.imageCollection1.Images.SetKeyName(14, "managedatasource_32x32.png");
            this.imageCollection1.Images.SetKeyName(15, "converttorange_32x32.png");
            this.imageCollection1.Images.SetKeyName(16, "support_32x32.png");
            this.imageCollection1.Images.SetKeyName(17, "publicfix_32x32.png");
            this.imageCollection1.Images.SetKeyName(18, "checkbuttons_32x32.png");
            this.imageCollection1.Images.SetKeyName(19, "edit_32x32.png");
            this.imageCollection1.Images.SetKeyName(20, "redo_32x32.png");
            this.imageCollection1.Images.SetKeyName(21, "additem_32x32.png");
            this.imageCollection1.Images.SetKeyName(22, "bopivotchart_32x32.png");
            this.imageCollection1.Images.SetKeyName(23, "contact_32x32.png");
            this.imageCollection1.Images.SetKeyName(24, "piestylepie_32x32.png");
            this.imageCollection1.Images.SetKeyName(25, "navigationbar_32x32.png");
            this.imageCollection1.Images.SetKeyName(26, "differentoddevenpages_32x32.png");
            this.imageCollection1.Images.SetKeyName(27, "managedatasource_32x32.png");
            this.imageCollection1.Images.SetKeyName(28, "forcetesting_32x32.png");
            this.imageCollection1.Images.SetKeyName(29, "editrangepermission_32x32.png");
            // 
            // btnSkin
            // 
            this.btnSkin.ActAsDropDown = true;
            this.btnSkin.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnSkin.Hint = "انتخاب نمایه برنامه";
            this.btnSkin.Id = 20;
            this.btnSkin.LargeWidth = 150;
            this.btnSkin.Name = "btnSkin";
            this.btnSkin.RememberLastCommand = true;
            this.btnSkin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // documentManagers
            // 
            this.documentManagers.MdiParent = this;
            this.documentManagers.View = this.tabbedView1;
            this.documentManagers.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            this.documentManagers.ViewChanging += new DevExpress.XtraBars.Docking2010.ViewEventHandler(this.documentManagers_ViewChanging);
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentProperties.AllowFloat = false;
            this.tabbedView1.DocumentProperties.AllowFloatOnDoubleClick = false;
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.Name = "accordionControlElement4";
            this.accordionControlElement4.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement4.Text = "Element4";
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.AutoScroll = true;
            this.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ContentPanel.Size = new System.Drawing.Size(942, 402);
            // 
            // accordionControls
            // 
            this.accordionControls.Appearance.Group.Default.Options.UseTextOptions = true;
            this.accordionControls.Appearance.Group.Default.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.accordionControls.Appearance.Group.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accordionControls.Appearance.Group.Normal.Options.UseFont = true;
            this.accordionControls.Appearance.Group.Normal.Options.UseTextOptions = true;
            this.accordionControls.Appearance.Group.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.accordionControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControls.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mgManag,
            this.mgBase,
            this.import_Data,
            this.mgOP,
            this.mgChange,
            this.mgRpt,
            this.mgTools});
            this.accordionControls.Images = this.imageCollection1;
            this.accordionControls.Location = new System.Drawing.Point(0, 0);
            this.accordionControls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.accordionControls.Name = "accordionControls";
            this.accordionControls.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.accordionControls.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControls.ShowFilterControl = DevExpress.XtraBars.Navigation.ShowFilterControl.Always;
            this.accordionControls.Size = new System.Drawing.Size(185, 688);
            this.accordionControls.TabIndex = 4;
            this.accordionControls.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            this.accordionControls.Click += new System.EventHandler(this.accordionControls_Click);
            // 
            // mgManag
            // 
            this.mgManag.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemSetting,
            this.mItemChangePass,
            this.mItemUsers,
            this.mgClose});
            this.mgManag.Hint = "مدیریت و تنظیمات";
            this.mgManag.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgManag.ImageOptions.SvgImage")));
            this.mgManag.Name = "mgManag";
            this.mgManag.Text = "تنظیمات";
            // 
            // mItemSetting
            // 
            this.mItemSetting.Hint = "تنظیمات اصلی برنامه";
            this.mItemSetting.ImageOptions.ImageIndex = 1;
            this.mItemSetting.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemSetting.ImageOptions.SvgImage")));
            this.mItemSetting.Name = "mItemSetting";
            this.mItemSetting.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemSetting.Text = "تنظیمات سامانه";
            this.mItemSetting.Click += new System.EventHandler(this.mItemSetting_Click);
            // 
            // mItemChangePass
            // 
            this.mItemChangePass.Hint = "تغییر کلمه عبور";
            this.mItemChangePass.ImageOptions.ImageIndex = 4;
            this.mItemChangePass.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemChangePass.ImageOptions.SvgImage")));
            this.mItemChangePass.Name = "mItemChangePass";
            this.mItemChangePass.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemChangePass.Text = "تغییر گذرواژه";
            this.mItemChangePass.Click += new System.EventHandler(this.mItemChangePass_Click);
            // 
            // mItemUsers
            // 
            this.mItemUsers.Hint = "مدیریت کاربران";
            this.mItemUsers.ImageOptions.ImageIndex = 29;
            this.mItemUsers.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemUsers.ImageOptions.SvgImage")));
            this.mItemUsers.Name = "mItemUsers";
            this.mItemUsers.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemUsers.Text = "مدیریت کاربران";
            this.mItemUsers.Click += new System.EventHandler(this.mItemUsers_Click);
            // 
            // mgClose
            // 
            this.mgClose.ControlFooterAlignment = DevExpress.XtraBars.Navigation.AccordionItemFooterAlignment.Default;
            this.mgClose.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this.mgClose.Hint = "خروج از برنامه";
            this.mgClose.ImageOptions.ImageIndex = 0;
            this.mgClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgClose.ImageOptions.SvgImage")));
            this.mgClose.Name = "mgClose";
            this.mgClose.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mgClose.Text = "خروج از برنامه";
            this.mgClose.Click += new System.EventHandler(this.mgClose_Click);
            // 
            // mgBase
            // 
            this.mgBase.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemUnit,
            this.mItemEntity,
            this.mItemCustomer,
            this.mItemCustomerCheck,
            this.mItemSalesContract,
            this.mItemCity,
            this.mItemGoods});
            this.mgBase.Hint = "اطلاعات پایه فاکتورها";
            this.mgBase.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgBase.ImageOptions.SvgImage")));
            this.mgBase.Name = "mgBase";
            this.mgBase.Text = "اطلاعات پایه";
            // 
            // mItemUnit
            // 
            this.mItemUnit.Hint = "لیست واحدهای سنجش استاندارد";
            this.mItemUnit.ImageOptions.ImageIndex = 10;
            this.mItemUnit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemUnit.ImageOptions.SvgImage")));
            this.mItemUnit.Name = "mItemUnit";
            this.mItemUnit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemUnit.Text = "واحد سنجش";
            this.mItemUnit.Click += new System.EventHandler(this.mItemUnit_Click);
            // 
            // mItemEntity
            // 
            this.mItemEntity.Hint = "مدیریت کالا خدمات";
            this.mItemEntity.ImageOptions.ImageIndex = 2;
            this.mItemEntity.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemEntity.ImageOptions.SvgImage")));
            this.mItemEntity.Name = "mItemEntity";
            this.mItemEntity.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemEntity.Text = "کالا خدمات";
            this.mItemEntity.Click += new System.EventHandler(this.mItemEntity_Click);
            // 
            // mItemCustomer
            // 
            this.mItemCustomer.Hint = "مشتریان و خریداران";
            this.mItemCustomer.ImageOptions.ImageIndex = 17;
            this.mItemCustomer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemCustomer.ImageOptions.SvgImage")));
            this.mItemCustomer.Name = "mItemCustomer";
            this.mItemCustomer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemCustomer.Text = "مشتریان";
            this.mItemCustomer.Click += new System.EventHandler(this.mItemCustomer_Click);
            // 
            // mItemCustomerCheck
            // 
            this.mItemCustomerCheck.Hint = "استعلام آنلاین مشتری";
            this.mItemCustomerCheck.ImageOptions.ImageIndex = 23;
            this.mItemCustomerCheck.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemCustomerCheck.ImageOptions.SvgImage")));
            this.mItemCustomerCheck.Name = "mItemCustomerCheck";
            this.mItemCustomerCheck.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemCustomerCheck.Text = "استعلام آنلاین";
            this.mItemCustomerCheck.Click += new System.EventHandler(this.mItemCustomerCheck_Click);
            // 
            // mItemSalesContract
            // 
            this.mItemSalesContract.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemSalesContract.ImageOptions.SvgImage")));
            this.mItemSalesContract.Name = "mItemSalesContract";
            this.mItemSalesContract.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemSalesContract.Text = "قراردادهای فروش";
            this.mItemSalesContract.Click += new System.EventHandler(this.mItemSalesContract_Click);
            // 
            // mItemCity
            // 
            this.mItemCity.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemCity.ImageOptions.SvgImage")));
            this.mItemCity.Name = "mItemCity";
            this.mItemCity.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemCity.Text = "شهرها";
            this.mItemCity.Click += new System.EventHandler(this.mItemCity_Click);
            // 
            // mItemGoods
            // 
            this.mItemGoods.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemGoods.ImageOptions.SvgImage")));
            this.mItemGoods.Name = "mItemGoods";
            this.mItemGoods.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemGoods.Text = "کالا";
            this.mItemGoods.Click += new System.EventHandler(this.mItemGoods_Click);
            // 
            // import_Data
            // 
            this.import_Data.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.Factor_1,
            this.mExportFactor});
            this.import_Data.Expanded = true;
            this.import_Data.Hint = "دریافت اطلاعات فاکتورها";
            this.import_Data.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("import_Data.ImageOptions.SvgImage")));
            this.import_Data.Name = "import_Data";
            this.import_Data.Text = "دریافت اطلاعات";
            // 
            // Factor_1
            // 
            this.Factor_1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemExcelInternal,
            this.mItemGetFromView,
            this.mItemInsert});
            this.Factor_1.Expanded = true;
            this.Factor_1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Factor_1.ImageOptions.SvgImage")));
            this.Factor_1.Name = "Factor_1";
            this.Factor_1.Text = "فاکتور داخلی";
            // 
            // mItemExcelInternal
            // 
            this.mItemExcelInternal.Hint = "بر اساس الگوی فاکتور داخلی";
            this.mItemExcelInternal.ImageOptions.ImageIndex = 12;
            this.mItemExcelInternal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemExcelInternal.ImageOptions.SvgImage")));
            this.mItemExcelInternal.Name = "mItemExcelInternal";
            this.mItemExcelInternal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemExcelInternal.Text = "اکسل";
            this.mItemExcelInternal.Click += new System.EventHandler(this.mItemExcelInternal_Click);
            // 
            // mItemGetFromView
            // 
            this.mItemGetFromView.Hint = "اتصال به نرم افزار مالی و دریافت اطلاعات";
            this.mItemGetFromView.ImageOptions.ImageIndex = 15;
            this.mItemGetFromView.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemGetFromView.ImageOptions.SvgImage")));
            this.mItemGetFromView.Name = "mItemGetFromView";
            this.mItemGetFromView.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemGetFromView.Text = "اتوماتیک";
            this.mItemGetFromView.Click += new System.EventHandler(this.mItemGetFromView_Click);
            // 
            // mItemInsert
            // 
            this.mItemInsert.Hint = "صدور فاکتور دستی فاکتور";
            this.mItemInsert.ImageOptions.ImageIndex = 21;
            this.mItemInsert.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemInsert.ImageOptions.SvgImage")));
            this.mItemInsert.Name = "mItemInsert";
            this.mItemInsert.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemInsert.Text = "صدور دستی";
            this.mItemInsert.Click += new System.EventHandler(this.mItemInsert_Click);
            // 
            // mExportFactor
            // 
            this.mExportFactor.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemGetExcelPattern7,
            this.mItemImportFromViewExport});
            this.mExportFactor.Expanded = true;
            this.mExportFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mExportFactor.ImageOptions.SvgImage")));
            this.mExportFactor.Name = "mExportFactor";
            this.mExportFactor.Text = "فاکتور صادراتی";
            // 
            // mItemGetExcelPattern7
            // 
            this.mItemGetExcelPattern7.Hint = "دریافت از اکسل بر اساس الگوی صادراتی";
            this.mItemGetExcelPattern7.ImageOptions.ImageIndex = 8;
            this.mItemGetExcelPattern7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemGetExcelPattern7.ImageOptions.SvgImage")));
            this.mItemGetExcelPattern7.Name = "mItemGetExcelPattern7";
            this.mItemGetExcelPattern7.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemGetExcelPattern7.Text = "اکسل";
            this.mItemGetExcelPattern7.Click += new System.EventHandler(this.mItemGetExcelPattern7_Click);
            // 
            // mItemImportFromViewExport
            // 
            this.mItemImportFromViewExport.Hint = "اتصال به نرم افزار مالی و دریافت اطلاعات";
            this.mItemImportFromViewExport.ImageOptions.ImageIndex = 15;
            this.mItemImportFromViewExport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemImportFromViewExport.ImageOptions.SvgImage")));
            this.mItemImportFromViewExport.Name = "mItemImportFromViewExport";
            this.mItemImportFromViewExport.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemImportFromViewExport.Text = "اتوماتیک";
            this.mItemImportFromViewExport.Click += new System.EventHandler(this.mItemImportFromViewExport_Click);
            // 
            // mgOP
            // 
            this.mgOP.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemOpControls,
            this.mItemFactorManagment,
            this.mItemOpSendFactor});
            this.mgOP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgOP.ImageOptions.SvgImage")));
            this.mgOP.Name = "mgOP";
            this.mgOP.Text = "عملیات ";
            // 
            // mItemOpControls
            // 
            this.mItemOpControls.Hint = "کنترل فاکتورهای ثبت اولیه";
            this.mItemOpControls.ImageOptions.ImageIndex = 14;
            this.mItemOpControls.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemOpControls.ImageOptions.SvgImage")));
            this.mItemOpControls.Name = "mItemOpControls";
            this.mItemOpControls.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemOpControls.Text = "صحت سنجی";
            this.mItemOpControls.Visible = false;
            this.mItemOpControls.VisibleInFooter = false;
            this.mItemOpControls.Click += new System.EventHandler(this.mItemOpControls_Click);
            // 
            // mItemFactorManagment
            // 
            this.mItemFactorManagment.Hint = "مدیریت فاکتورهای ثبت شده";
            this.mItemFactorManagment.ImageOptions.ImageIndex = 18;
            this.mItemFactorManagment.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorManagment.ImageOptions.SvgImage")));
            this.mItemFactorManagment.Name = "mItemFactorManagment";
            this.mItemFactorManagment.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorManagment.Text = "مدیریت فاکتور";
            this.mItemFactorManagment.Click += new System.EventHandler(this.mItemFactorManagment_Click);
            // 
            // mItemOpSendFactor
            // 
            this.mItemOpSendFactor.Hint = "ارسال به سامانه مودیان";
            this.mItemOpSendFactor.ImageOptions.ImageIndex = 9;
            this.mItemOpSendFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemOpSendFactor.ImageOptions.SvgImage")));
            this.mItemOpSendFactor.Name = "mItemOpSendFactor";
            this.mItemOpSendFactor.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemOpSendFactor.Text = "ارسال فاکتور";
            this.mItemOpSendFactor.Click += new System.EventHandler(this.mItemOpSendFactor_Click);
            // 
            // mgChange
            // 
            this.mgChange.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemFactorEdit,
            this.mItemFactorCancel,
            this.mItemFactorReturn,
            this.mItemFactorEditExcel,
            this.mItemFactorArchive});
            this.mgChange.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgChange.ImageOptions.SvgImage")));
            this.mgChange.Name = "mgChange";
            this.mgChange.Text = "تغییرات فاکتور";
            // 
            // mItemFactorEdit
            // 
            this.mItemFactorEdit.Hint = "صدور فاکتور اصلاحی";
            this.mItemFactorEdit.ImageOptions.ImageIndex = 19;
            this.mItemFactorEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorEdit.ImageOptions.SvgImage")));
            this.mItemFactorEdit.Name = "mItemFactorEdit";
            this.mItemFactorEdit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorEdit.Text = "صدور اصلاحی";
            this.mItemFactorEdit.Click += new System.EventHandler(this.mItemFactorEdit_Click);
            // 
            // mItemFactorCancel
            // 
            this.mItemFactorCancel.Hint = "ابطال فاکتورهای ارسـالی";
            this.mItemFactorCancel.ImageOptions.ImageIndex = 13;
            this.mItemFactorCancel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorCancel.ImageOptions.SvgImage")));
            this.mItemFactorCancel.Name = "mItemFactorCancel";
            this.mItemFactorCancel.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorCancel.Text = "صدور ابطالی";
            this.mItemFactorCancel.Click += new System.EventHandler(this.mItemFactorCancel_Click);
            // 
            // mItemFactorReturn
            // 
            this.mItemFactorReturn.Hint = "صدور فاکتور برگشت از فروش";
            this.mItemFactorReturn.ImageOptions.ImageIndex = 20;
            this.mItemFactorReturn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorReturn.ImageOptions.SvgImage")));
            this.mItemFactorReturn.Name = "mItemFactorReturn";
            this.mItemFactorReturn.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorReturn.Text = "صدور برگشت";
            this.mItemFactorReturn.Click += new System.EventHandler(this.mItemFactorReturn_Click);
            // 
            // mItemFactorEditExcel
            // 
            this.mItemFactorEditExcel.Hint = "دریافت اکسل فاکتورهای اصلاحی";
            this.mItemFactorEditExcel.ImageOptions.ImageIndex = 15;
            this.mItemFactorEditExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorEditExcel.ImageOptions.SvgImage")));
            this.mItemFactorEditExcel.Name = "mItemFactorEditExcel";
            this.mItemFactorEditExcel.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorEditExcel.Text = "اکسل اصلاحی";
            this.mItemFactorEditExcel.Click += new System.EventHandler(this.mItemFactorEditExcel_Click);
            // 
            // mItemFactorArchive
            // 
            this.mItemFactorArchive.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemFactorArchive.ImageOptions.SvgImage")));
            this.mItemFactorArchive.Name = "mItemFactorArchive";
            this.mItemFactorArchive.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemFactorArchive.Text = "فاکتورهای بایگانی";
            this.mItemFactorArchive.Click += new System.EventHandler(this.mItemFactorArchive_Click);
            // 
            // mgRpt
            // 
            this.mgRpt.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemRptDashBord,
            this.mItemRptAnaliz,
            this.mItemContradiction,
            this.mItemSendManagement,
            this.mItemRptFactor});
            this.mgRpt.Expanded = true;
            this.mgRpt.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgRpt.ImageOptions.SvgImage")));
            this.mgRpt.Name = "mgRpt";
            this.mgRpt.Text = "گزارش ها";
            // 
            // mItemRptDashBord
            // 
            this.mItemRptDashBord.Hint = "مشاهده داشبورد فاکتورها";
            this.mItemRptDashBord.ImageOptions.ImageIndex = 24;
            this.mItemRptDashBord.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemRptDashBord.ImageOptions.SvgImage")));
            this.mItemRptDashBord.Name = "mItemRptDashBord";
            this.mItemRptDashBord.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemRptDashBord.Text = "داشبورد مدیریت";
            this.mItemRptDashBord.Click += new System.EventHandler(this.mItemRptDashBord_Click);
            // 
            // mItemRptAnaliz
            // 
            this.mItemRptAnaliz.Hint = "گزارش جامع فاکتورها";
            this.mItemRptAnaliz.ImageOptions.ImageIndex = 22;
            this.mItemRptAnaliz.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemRptAnaliz.ImageOptions.SvgImage")));
            this.mItemRptAnaliz.Name = "mItemRptAnaliz";
            this.mItemRptAnaliz.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemRptAnaliz.Text = "گزارش تحلیلی";
            this.mItemRptAnaliz.Click += new System.EventHandler(this.mItemRptAnaliz_Click);
            // 
            // mItemContradiction
            // 
            this.mItemContradiction.Hint = "مغایرت گیری با سامانه";
            this.mItemContradiction.ImageOptions.ImageIndex = 26;
            this.mItemContradiction.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemContradiction.ImageOptions.SvgImage")));
            this.mItemContradiction.Name = "mItemContradiction";
            this.mItemContradiction.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemContradiction.Text = "مغایرت گیری";
            this.mItemContradiction.Click += new System.EventHandler(this.mItemContradiction_Click);
            // 
            // mItemSendManagement
            // 
            this.mItemSendManagement.Hint = "مدیریت ارسال ها به سامانه";
            this.mItemSendManagement.ImageOptions.ImageIndex = 28;
            this.mItemSendManagement.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemSendManagement.ImageOptions.SvgImage")));
            this.mItemSendManagement.Name = "mItemSendManagement";
            this.mItemSendManagement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemSendManagement.Text = "مدیریت ارسال";
            this.mItemSendManagement.Click += new System.EventHandler(this.mItemSendManagement_Click);
            // 
            // mItemRptFactor
            // 
            this.mItemRptFactor.Hint = "لیست ریز اقلام فاکتورها";
            this.mItemRptFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemRptFactor.ImageOptions.SvgImage")));
            this.mItemRptFactor.Name = "mItemRptFactor";
            this.mItemRptFactor.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemRptFactor.Text = "اقلام فاکتور";
            this.mItemRptFactor.Click += new System.EventHandler(this.mItemRptFactor_Click);
            // 
            // mgTools
            // 
            this.mgTools.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.mItemRunLine,
            this.mItemGroupingOp,
            this.mItemChnageCompany,
            this.mItemSaveTaxID,
            this.mItemOp,
            this.acFinancialCompany});
            this.mgTools.Expanded = true;
            this.mgTools.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mgTools.ImageOptions.SvgImage")));
            this.mgTools.Name = "mgTools";
            this.mgTools.Text = "امکانات";
            // 
            // mItemRunLine
            // 
            this.mItemRunLine.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemRunLine.ImageOptions.SvgImage")));
            this.mItemRunLine.Name = "mItemRunLine";
            this.mItemRunLine.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemRunLine.Text = "خط اجرا";
            this.mItemRunLine.Click += new System.EventHandler(this.mItemRunLine_Click);
            // 
            // mItemGroupingOp
            // 
            this.mItemGroupingOp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemGroupingOp.ImageOptions.SvgImage")));
            this.mItemGroupingOp.Name = "mItemGroupingOp";
            this.mItemGroupingOp.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemGroupingOp.Text = "عملیات گروهی";
            this.mItemGroupingOp.Click += new System.EventHandler(this.mItemGroupingOp_Click);
            // 
            // mItemChnageCompany
            // 
            this.mItemChnageCompany.Hint = "انتخاب شرکت جدید";
            this.mItemChnageCompany.ImageOptions.ImageIndex = 25;
            this.mItemChnageCompany.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemChnageCompany.ImageOptions.SvgImage")));
            this.mItemChnageCompany.Name = "mItemChnageCompany";
            this.mItemChnageCompany.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemChnageCompany.Text = "تغییر شرکت";
            this.mItemChnageCompany.Click += new System.EventHandler(this.mItemChnageCompany_Click);
            // 
            // mItemSaveTaxID
            // 
            this.mItemSaveTaxID.Hint = "ثبت شناسه اتوماتیک";
            this.mItemSaveTaxID.ImageOptions.ImageIndex = 27;
            this.mItemSaveTaxID.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemSaveTaxID.ImageOptions.SvgImage")));
            this.mItemSaveTaxID.Name = "mItemSaveTaxID";
            this.mItemSaveTaxID.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemSaveTaxID.Text = "شناسه اتوماتیک";
            this.mItemSaveTaxID.Click += new System.EventHandler(this.mItemSaveTaxID_Click);
            // 
            // mItemOp
            // 
            this.mItemOp.Hint = "توسعه دهندگان برنامه";
            this.mItemOp.ImageOptions.ImageIndex = 16;
            this.mItemOp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mItemOp.ImageOptions.SvgImage")));
            this.mItemOp.Name = "mItemOp";
            this.mItemOp.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mItemOp.Text = "درباره ما ...";
            this.mItemOp.Click += new System.EventHandler(this.mItemOp_Click);
            // 
            // acFinancialCompany
            // 
            this.acFinancialCompany.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("acFinancialCompany.ImageOptions.SvgImage")));
            this.acFinancialCompany.Name = "acFinancialCompany";
            this.acFinancialCompany.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acFinancialCompany.Text = "مالی";
            this.acFinancialCompany.Click += new System.EventHandler(this.acFinancialCompany_Click);
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.LabelDateNow);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem3);
            this.ribbonStatusBar1.ItemLinks.Add(this.LabelUser);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem5);
            this.ribbonStatusBar1.ItemLinks.Add(this.LabelCompany);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(185, 661);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(848, 27);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItem1.Caption = "تاریخ امروز :";
            this.barStaticItem1.Id = 16;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // LabelDateNow
            // 
            this.LabelDateNow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.LabelDateNow.Id = 17;
            this.LabelDateNow.Name = "LabelDateNow";
            this.LabelDateNow.Width = 100;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItem3.Caption = "نام کاربر :";
            this.barStaticItem3.Id = 18;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // LabelUser
            // 
            this.LabelUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.LabelUser.Caption = "barStaticItem4";
            this.LabelUser.Id = 19;
            this.LabelUser.Name = "LabelUser";
            this.LabelUser.Width = 200;
            this.LabelUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelUser_ItemClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItem5.Caption = "نام شرکت :";
            this.barStaticItem5.Id = 20;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // LabelCompany
            // 
            this.LabelCompany.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.LabelCompany.Caption = "barStaticItem6";
            this.LabelCompany.Id = 21;
            this.LabelCompany.Name = "LabelCompany";
            this.LabelCompany.Width = 300;
            this.LabelCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelCompany_ItemClick);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barStaticItem1,
            this.LabelDateNow,
            this.barStaticItem3,
            this.LabelUser,
            this.barStaticItem5,
            this.LabelCompany});
            this.ribbonControl1.Location = new System.Drawing.Point(185, 0);
            this.ribbonControl1.MaxItemId = 22;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ribbonControl1.Size = new System.Drawing.Size(848, 50);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Visible = false;
            // 
            // repositoryItemRibbonSearchEdit1
            // 
            this.repositoryItemRibbonSearchEdit1.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit1.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
            this.repositoryItemRibbonSearchEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit1.Name = "repositoryItemRibbonSearchEdit1";
            this.repositoryItemRibbonSearchEdit1.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit2
            // 
            this.repositoryItemRibbonSearchEdit2.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit2.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions3.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions3.SvgImage")));
            this.repositoryItemRibbonSearchEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit2.Name = "repositoryItemRibbonSearchEdit2";
            this.repositoryItemRibbonSearchEdit2.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit3
            // 
            this.repositoryItemRibbonSearchEdit3.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit3.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions5.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions5.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions5.SvgImage")));
            this.repositoryItemRibbonSearchEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit3.Name = "repositoryItemRibbonSearchEdit3";
            this.repositoryItemRibbonSearchEdit3.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit4
            // 
            this.repositoryItemRibbonSearchEdit4.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit4.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions7.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions7.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions7.SvgImage")));
            this.repositoryItemRibbonSearchEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit4.Name = "repositoryItemRibbonSearchEdit4";
            this.repositoryItemRibbonSearchEdit4.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit5
            // 
            this.repositoryItemRibbonSearchEdit5.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit5.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions9.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions9.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions9.SvgImage")));
            this.repositoryItemRibbonSearchEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit5.Name = "repositoryItemRibbonSearchEdit5";
            this.repositoryItemRibbonSearchEdit5.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit6
            // 
            this.repositoryItemRibbonSearchEdit6.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit6.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions11.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions11.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions11.SvgImage")));
            this.repositoryItemRibbonSearchEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit6.Name = "repositoryItemRibbonSearchEdit6";
            this.repositoryItemRibbonSearchEdit6.NullText = "Search";
            // 
            // FmMain
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 688);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.accordionControls);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال صورتحساب الکتترونیکی به سامانه مودیان مالیاتی";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmBase_FormClosing);
            this.Load += new System.EventHandler(this.fmBase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmBase_KeyDown);
            this.StyleChanged += new System.EventHandler(this.fmBase_StyleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeels;
        private DevExpress.XtraBars.SkinDropDownButtonItem btnSkin;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManagers;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement4;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControls;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgManag;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemSetting;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemChangePass;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemUsers;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgClose;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgBase;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemUnit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemEntity;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemCustomer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemCustomerCheck;
        private DevExpress.XtraBars.Navigation.AccordionControlElement import_Data;
        private DevExpress.XtraBars.Navigation.AccordionControlElement Factor_1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemExcelInternal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemGetFromView;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemInsert;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemGetExcelPattern7;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemImportFromViewExport;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgOP;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemOpControls;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorManagment;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemOpSendFactor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgChange;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorCancel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorReturn;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorEditExcel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgRpt;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemRptDashBord;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemRptAnaliz;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemContradiction;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemSendManagement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mgTools;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemChnageCompany;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemSaveTaxID;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemOp;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit1;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit2;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit3;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit4;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem LabelDateNow;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem LabelUser;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem LabelCompany;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemSalesContract;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mExportFactor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemFactorArchive;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemRptFactor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemGroupingOp;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemCity;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemGoods;
        private DevExpress.XtraBars.Navigation.AccordionControlElement mItemRunLine;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acFinancialCompany;
    }
}
