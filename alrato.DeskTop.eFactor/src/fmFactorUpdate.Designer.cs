namespace alrato.DeskTop.eFactor
{
    partial class fmFactorUpdate
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmFactorUpdate));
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
            bs = new System.Windows.Forms.BindingSource(this.components);
            dsFactors = new dsFactor();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btnLoadFromExcel = new DevExpress.XtraEditors.SimpleButton();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            btnAddRecord = new DevExpress.XtraEditors.SimpleButton();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnDel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            panelCustomer = new DevExpress.XtraEditors.PanelControl();
            panelControl14 = new DevExpress.XtraEditors.PanelControl();
            DBCustomer = new DevExpress.XtraEditors.LookUpEdit();
            btn_OpenCustomer = new DevExpress.XtraEditors.SimpleButton();
            btnCustomerEdit = new DevExpress.XtraEditors.SimpleButton();
            panelControlType = new DevExpress.XtraEditors.PanelControl();
            cBoxInty = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            cBoxiTypePay = new DevExpress.XtraEditors.RadioGroup();
            panelControl5 = new DevExpress.XtraEditors.PanelControl();
            labelCash = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            EditCashPayment = new DevExpress.XtraEditors.TextEdit();
            EditTypeFactor = new DevExpress.XtraEditors.TextEdit();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            panelControl11 = new DevExpress.XtraEditors.PanelControl();
            EditDate = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            panelClear = new DevExpress.XtraEditors.PanelControl();
            EditNumber = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnNew = new DevExpress.XtraEditors.SimpleButton();
            BtnExcel = new DevExpress.XtraEditors.SimpleButton();
            DBGrid = new DevExpress.XtraGrid.GridControl();
            GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            ColumnDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            btnDelRecord = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            btnGoodEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            BtnEditGood = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            FewColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            cTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            FarctPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            TaxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            cLegalInc = new DevExpress.XtraGrid.Columns.GridColumn();
            cLegalDec = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            NetPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            cAmountPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            panelCurrency = new DevExpress.XtraEditors.PanelControl();
            panelControl10 = new DevExpress.XtraEditors.PanelControl();
            Editexr = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelControl8 = new DevExpress.XtraEditors.PanelControl();
            EditCurrency = new DevExpress.XtraEditors.TextEdit();
            btnCurr = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelCottageDate = new DevExpress.XtraEditors.PanelControl();
            Editcdcd = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelCottagesNumber = new DevExpress.XtraEditors.PanelControl();
            Editcdcn = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelCustomsCode = new DevExpress.XtraEditors.PanelControl();
            Editscc = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelCurr2 = new DevExpress.XtraEditors.PanelControl();
            panelControl16 = new DevExpress.XtraEditors.PanelControl();
            Editscln = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit10 = new DevExpress.XtraEditors.ComboBoxEdit();
            pEdit = new DevExpress.XtraEditors.PanelControl();
            panelControl12 = new DevExpress.XtraEditors.PanelControl();
            EditDateEdit = new DevExpress.XtraEditors.TextEdit();
            LableDateEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            PanelSalesContract = new DevExpress.XtraEditors.PanelControl();
            BtnSalesContract = new DevExpress.XtraEditors.SimpleButton();
            panelControl17 = new DevExpress.XtraEditors.PanelControl();
            EditSalesContract = new DevExpress.XtraEditors.TextEdit();
            rgPattern = new DevExpress.XtraEditors.RadioGroup();
            panelDescription = new DevExpress.XtraEditors.PanelControl();
            EditDesc = new DevExpress.XtraEditors.TextEdit();
            cBoxAddDesc = new DevExpress.XtraEditors.CheckEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            panelOtherData = new DevExpress.XtraEditors.PanelControl();
            panelControl18 = new DevExpress.XtraEditors.PanelControl();
            EditDateOrder = new DevExpress.XtraEditors.TextEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            panelControl15 = new DevExpress.XtraEditors.PanelControl();
            EditsCodeTaf = new DevExpress.XtraEditors.TextEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            EditsNumberInternal = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            EditsNumberTransfer = new DevExpress.XtraEditors.TextEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            EditsNumberOrder = new DevExpress.XtraEditors.TextEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelCustomer)).BeginInit();
            panelCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl14)).BeginInit();
            panelControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DBCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControlType)).BeginInit();
            panelControlType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cBoxInty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cBoxiTypePay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl5)).BeginInit();
            panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).BeginInit();
            panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditCashPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditTypeFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl11)).BeginInit();
            panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelClear)).BeginInit();
            panelClear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnDelRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnGoodEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BtnEditGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurrency)).BeginInit();
            panelCurrency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl10)).BeginInit();
            panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Editexr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl8)).BeginInit();
            panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCottageDate)).BeginInit();
            panelCottageDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Editcdcd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCottagesNumber)).BeginInit();
            panelCottagesNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Editcdcn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCustomsCode)).BeginInit();
            panelCustomsCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Editscc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurr2)).BeginInit();
            panelCurr2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl16)).BeginInit();
            panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Editscln.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pEdit)).BeginInit();
            pEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl12)).BeginInit();
            panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LableDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PanelSalesContract)).BeginInit();
            PanelSalesContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl17)).BeginInit();
            panelControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditSalesContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rgPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelDescription)).BeginInit();
            panelDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cBoxAddDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelOtherData)).BeginInit();
            panelOtherData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl18)).BeginInit();
            panelControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditDateOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl15)).BeginInit();
            panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditsCodeTaf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditsNumberInternal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditsNumberTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditsNumberOrder.Properties)).BeginInit();
            SuspendLayout();
            // 
            // bs
            // 
            bs.DataMember = "dtDetail";
            bs.DataSource = dsFactors;
            bs.AddingNew += bs_AddingNew;
            bs.CurrentChanged += bs_CurrentChanged;
            bs.ListChanged += bs_ListChanged;
            // 
            // dsFactors
            // 
            dsFactors.DataSetName = "dsFactor";
            dsFactors.Namespace = "http://tempuri.org/dsFactor.xsd";
            dsFactors.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(btnLoadFromExcel);
            panelControl1.Controls.Add(btnDelete);
            panelControl1.Controls.Add(btnAddRecord);
            panelControl1.Controls.Add(btnClose);
            panelControl1.Controls.Add(btnDel);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 568);
            panelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1026, 32);
            panelControl1.TabIndex = 91;
            // 
            // btnLoadFromExcel
            // 
            btnLoadFromExcel.Appearance.Options.UseFont = true;
            btnLoadFromExcel.Appearance.Options.UseTextOptions = true;
            btnLoadFromExcel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLoadFromExcel.Dock = System.Windows.Forms.DockStyle.Right;
            btnLoadFromExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLoadFromExcel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLoadFromExcel.ImageOptions.SvgImage");
            btnLoadFromExcel.Location = new System.Drawing.Point(426, 0);
            btnLoadFromExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnLoadFromExcel.Name = "btnLoadFromExcel";
            btnLoadFromExcel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLoadFromExcel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnLoadFromExcel.Size = new System.Drawing.Size(200, 32);
            btnLoadFromExcel.TabIndex = 95;
            btnLoadFromExcel.Text = "بارگذاری از اکسل";
            btnLoadFromExcel.Click += btnLoadFromExcel_Click;
            // 
            // btnDelete
            // 
            btnDelete.Appearance.Options.UseFont = true;
            btnDelete.Appearance.Options.UseTextOptions = true;
            btnDelete.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            btnDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnDelete.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnDelete.ImageOptions.SvgImage");
            btnDelete.Location = new System.Drawing.Point(626, 0);
            btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnDelete.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnDelete.Size = new System.Drawing.Size(200, 32);
            btnDelete.TabIndex = 94;
            btnDelete.Text = "حذف ردیف جاری";
            btnDelete.ToolTip = "حذف ردیف جاری از فاکتور";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnAddRecord
            // 
            btnAddRecord.Appearance.Options.UseFont = true;
            btnAddRecord.Appearance.Options.UseTextOptions = true;
            btnAddRecord.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnAddRecord.Dock = System.Windows.Forms.DockStyle.Right;
            btnAddRecord.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnAddRecord.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnAddRecord.ImageOptions.SvgImage");
            btnAddRecord.Location = new System.Drawing.Point(826, 0);
            btnAddRecord.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnAddRecord.Name = "btnAddRecord";
            btnAddRecord.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnAddRecord.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnAddRecord.Size = new System.Drawing.Size(200, 32);
            btnAddRecord.TabIndex = 93;
            btnAddRecord.Text = "افزودن کالا/ خدمات جدید";
            btnAddRecord.ToolTip = "افزودن ردیف جدید به فاکتور";
            btnAddRecord.Click += btnAddRecord_Click;
            // 
            // btnClose
            // 
            btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            btnClose.Appearance.Options.UseFont = true;
            btnClose.Appearance.Options.UseTextOptions = true;
            btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClose.ImageOptions.SvgImage");
            btnClose.Location = new System.Drawing.Point(0, 0);
            btnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnClose.Name = "btnClose";
            btnClose.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnClose.Size = new System.Drawing.Size(58, 32);
            btnClose.TabIndex = 91;
            btnClose.ToolTip = "بستن پنجره";
            btnClose.Click += btnClose_Click;
            // 
            // btnDel
            // 
            btnDel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            btnDel.Appearance.Options.UseFont = true;
            btnDel.Appearance.Options.UseTextOptions = true;
            btnDel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            btnDel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnDel.ImageOptions.ImageToTextIndent = 50;
            btnDel.Location = new System.Drawing.Point(3076, 9);
            btnDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDel.Name = "btnDel";
            btnDel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnDel.Size = new System.Drawing.Size(110, 28);
            btnDel.TabIndex = 8;
            btnDel.Text = "حذف";
            // 
            // btnSave
            // 
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Appearance.Options.UseTextOptions = true;
            btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSave.ImageOptions.SvgImage");
            btnSave.Location = new System.Drawing.Point(886, 0);
            btnSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnSave.Name = "btnSave";
            btnSave.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnSave.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnSave.Size = new System.Drawing.Size(70, 69);
            btnSave.TabIndex = 92;
            btnSave.Text = "ذخیره";
            btnSave.ToolTip = "ثبت اطلاعات فاکتور";
            btnSave.Click += btnSave_Click;
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(panelCustomer);
            panelControl2.Controls.Add(cBoxiTypePay);
            panelControl2.Controls.Add(panelControl5);
            panelControl2.Controls.Add(panelControl4);
            panelControl2.Controls.Add(panelControl3);
            panelControl2.Controls.Add(btnPrint);
            panelControl2.Controls.Add(btnSave);
            panelControl2.Controls.Add(btnNew);
            panelControl2.Controls.Add(BtnExcel);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1026, 69);
            panelControl2.TabIndex = 92;
            // 
            // panelCustomer
            // 
            panelCustomer.Controls.Add(panelControl14);
            panelCustomer.Controls.Add(panelControlType);
            panelCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            panelCustomer.Location = new System.Drawing.Point(426, 0);
            panelCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCustomer.Name = "panelCustomer";
            panelCustomer.Size = new System.Drawing.Size(290, 69);
            panelCustomer.TabIndex = 49;
            // 
            // panelControl14
            // 
            panelControl14.Controls.Add(DBCustomer);
            panelControl14.Controls.Add(btn_OpenCustomer);
            panelControl14.Controls.Add(btnCustomerEdit);
            panelControl14.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl14.Location = new System.Drawing.Point(2, 40);
            panelControl14.Name = "panelControl14";
            panelControl14.Size = new System.Drawing.Size(286, 27);
            panelControl14.TabIndex = 113;
            // 
            // DBCustomer
            // 
            DBCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            DBCustomer.EditValue = "";
            DBCustomer.Location = new System.Drawing.Point(35, 2);
            DBCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            DBCustomer.Name = "DBCustomer";
            DBCustomer.Properties.Appearance.Options.UseFont = true;
            DBCustomer.Properties.AutoHeight = false;
            DBCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            DBCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "نام مشتری") });
            DBCustomer.Properties.NullText = "";
            DBCustomer.Properties.PopupSizeable = false;
            DBCustomer.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            DBCustomer.Size = new System.Drawing.Size(216, 23);
            DBCustomer.TabIndex = 5;
            DBCustomer.ToolTip = "نام مشتری";
            DBCustomer.EditValueChanged += DBCustomer_EditValueChanged;
            DBCustomer.KeyPress += DBCustomer_KeyPress;
            // 
            // btn_OpenCustomer
            // 
            btn_OpenCustomer.Appearance.Options.UseFont = true;
            btn_OpenCustomer.Appearance.Options.UseTextOptions = true;
            btn_OpenCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btn_OpenCustomer.Dock = System.Windows.Forms.DockStyle.Left;
            btn_OpenCustomer.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_OpenCustomer.ImageOptions.Image");
            btn_OpenCustomer.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btn_OpenCustomer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btn_OpenCustomer.Location = new System.Drawing.Point(2, 2);
            btn_OpenCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btn_OpenCustomer.Name = "btn_OpenCustomer";
            btn_OpenCustomer.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btn_OpenCustomer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btn_OpenCustomer.Size = new System.Drawing.Size(33, 23);
            btn_OpenCustomer.TabIndex = 94;
            btn_OpenCustomer.ToolTip = "بازکردن لیست مشتریان";
            btn_OpenCustomer.Click += btn_OpenCustomer_Click;
            // 
            // btnCustomerEdit
            // 
            btnCustomerEdit.Appearance.Options.UseFont = true;
            btnCustomerEdit.Appearance.Options.UseTextOptions = true;
            btnCustomerEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnCustomerEdit.Dock = System.Windows.Forms.DockStyle.Right;
            btnCustomerEdit.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnCustomerEdit.ImageOptions.Image");
            btnCustomerEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnCustomerEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnCustomerEdit.Location = new System.Drawing.Point(251, 2);
            btnCustomerEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnCustomerEdit.Name = "btnCustomerEdit";
            btnCustomerEdit.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnCustomerEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnCustomerEdit.Size = new System.Drawing.Size(33, 23);
            btnCustomerEdit.TabIndex = 93;
            btnCustomerEdit.ToolTip = "ویرایش اطلاعات مشتری";
            btnCustomerEdit.Click += btnCustomerEdit_Click;
            // 
            // panelControlType
            // 
            panelControlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControlType.Controls.Add(cBoxInty);
            panelControlType.Controls.Add(labelControl7);
            panelControlType.Dock = System.Windows.Forms.DockStyle.Top;
            panelControlType.Location = new System.Drawing.Point(2, 2);
            panelControlType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControlType.Name = "panelControlType";
            panelControlType.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            panelControlType.Size = new System.Drawing.Size(286, 38);
            panelControlType.TabIndex = 112;
            // 
            // cBoxInty
            // 
            cBoxInty.Dock = System.Windows.Forms.DockStyle.Top;
            cBoxInty.EditValue = "نوع اول";
            cBoxInty.Location = new System.Drawing.Point(6, 5);
            cBoxInty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cBoxInty.Name = "cBoxInty";
            cBoxInty.Properties.Appearance.Options.UseTextOptions = true;
            cBoxInty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            cBoxInty.Properties.AutoComplete = false;
            cBoxInty.Properties.AutoHeight = false;
            cBoxInty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cBoxInty.Properties.Items.AddRange(new object[] { "نوع اول", "نوع دوم" });
            cBoxInty.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cBoxInty.Properties.SelectedIndexChanged += cBoxInty_SelectedIndexChanged;
            cBoxInty.Size = new System.Drawing.Size(177, 27);
            cBoxInty.TabIndex = 10;
            cBoxInty.ToolTip = "نوع صورتحساب";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Options.UseTextOptions = true;
            labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl7.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl7.Location = new System.Drawing.Point(183, 5);
            labelControl7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl7.Name = "labelControl7";
            labelControl7.Padding = new System.Windows.Forms.Padding(6, 5, 0, 0);
            labelControl7.Size = new System.Drawing.Size(97, 28);
            labelControl7.TabIndex = 0;
            labelControl7.Text = "نـــوع صورتحساب :";
            // 
            // cBoxiTypePay
            // 
            cBoxiTypePay.Dock = System.Windows.Forms.DockStyle.Left;
            cBoxiTypePay.Location = new System.Drawing.Point(338, 0);
            cBoxiTypePay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cBoxiTypePay.Name = "cBoxiTypePay";
            cBoxiTypePay.Properties.Columns = 1;
            cBoxiTypePay.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "نقد کامل"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "نسیه کامل"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "نقد و نسیه") });
            cBoxiTypePay.Properties.SelectedIndexChanged += cBoxiTypePay_SelectedIndexChanged;
            cBoxiTypePay.Size = new System.Drawing.Size(88, 69);
            cBoxiTypePay.TabIndex = 108;
            cBoxiTypePay.ToolTip = "روش تسویه";
            cBoxiTypePay.SelectedIndexChanged += cBoxiTypePay_SelectedIndexChanged;
            // 
            // panelControl5
            // 
            panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl5.Controls.Add(labelCash);
            panelControl5.Controls.Add(labelControl4);
            panelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl5.Location = new System.Drawing.Point(268, 0);
            panelControl5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl5.Name = "panelControl5";
            panelControl5.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            panelControl5.Size = new System.Drawing.Size(70, 69);
            panelControl5.TabIndex = 110;
            // 
            // labelCash
            // 
            labelCash.Appearance.Options.UseTextOptions = true;
            labelCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelCash.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelCash.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelCash.Location = new System.Drawing.Point(6, 42);
            labelCash.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelCash.Name = "labelCash";
            labelCash.Size = new System.Drawing.Size(58, 22);
            labelCash.TabIndex = 1;
            labelCash.Tag = "";
            labelCash.Text = "نقد دریافتی";
            labelCash.ToolTip = "مبلغ نقد دریافتی از مشتری";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Options.UseTextOptions = true;
            labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl4.Location = new System.Drawing.Point(6, 5);
            labelControl4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(58, 22);
            labelControl4.TabIndex = 0;
            labelControl4.Text = "نـــوع فاکتور";
            // 
            // panelControl4
            // 
            panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl4.Controls.Add(EditCashPayment);
            panelControl4.Controls.Add(EditTypeFactor);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl4.Location = new System.Drawing.Point(140, 0);
            panelControl4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(128, 69);
            panelControl4.TabIndex = 48;
            // 
            // EditCashPayment
            // 
            EditCashPayment.Dock = System.Windows.Forms.DockStyle.Bottom;
            EditCashPayment.Location = new System.Drawing.Point(0, 42);
            EditCashPayment.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditCashPayment.Name = "EditCashPayment";
            EditCashPayment.Properties.Appearance.Options.UseTextOptions = true;
            EditCashPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditCashPayment.Properties.AutoHeight = false;
            EditCashPayment.Properties.ReadOnly = true;
            EditCashPayment.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditCashPayment.Size = new System.Drawing.Size(128, 27);
            EditCashPayment.TabIndex = 46;
            EditCashPayment.ToolTip = "مبلغ نقدی دریافت شده از مشتری";
            // 
            // EditTypeFactor
            // 
            EditTypeFactor.Dock = System.Windows.Forms.DockStyle.Top;
            EditTypeFactor.EditValue = "فاکتور فروش";
            EditTypeFactor.Location = new System.Drawing.Point(0, 0);
            EditTypeFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            EditTypeFactor.Name = "EditTypeFactor";
            EditTypeFactor.Properties.Appearance.Options.UseTextOptions = true;
            EditTypeFactor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditTypeFactor.Properties.AutoHeight = false;
            EditTypeFactor.Properties.ReadOnly = true;
            EditTypeFactor.Size = new System.Drawing.Size(128, 27);
            EditTypeFactor.TabIndex = 9;
            EditTypeFactor.ToolTip = "نوع فاکتور";
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(panelControl11);
            panelControl3.Controls.Add(panelClear);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl3.Location = new System.Drawing.Point(716, 0);
            panelControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(170, 69);
            panelControl3.TabIndex = 47;
            // 
            // panelControl11
            // 
            panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl11.Controls.Add(EditDate);
            panelControl11.Controls.Add(labelControl2);
            panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl11.Location = new System.Drawing.Point(2, 35);
            panelControl11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl11.Name = "panelControl11";
            panelControl11.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            panelControl11.Size = new System.Drawing.Size(166, 32);
            panelControl11.TabIndex = 113;
            // 
            // EditDate
            // 
            EditDate.Dock = System.Windows.Forms.DockStyle.Fill;
            EditDate.EditValue = "____/__/__";
            EditDate.Location = new System.Drawing.Point(6, 5);
            EditDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditDate.Name = "EditDate";
            EditDate.Properties.Appearance.Options.UseTextOptions = true;
            EditDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditDate.Properties.AutoHeight = false;
            EditDate.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            EditDate.Properties.MaskSettings.Set("mask", "9999/99/99");
            EditDate.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            EditDate.Properties.MaskSettings.Set("saveLiterals", true);
            EditDate.Properties.MaskSettings.Set("culture", "");
            EditDate.Properties.NullText = "    /  /";
            EditDate.Properties.ReadOnly = true;
            EditDate.Properties.UseMaskAsDisplayFormat = true;
            EditDate.Size = new System.Drawing.Size(79, 22);
            EditDate.TabIndex = 113;
            EditDate.ToolTip = "تاریخ فاکتور";
            EditDate.Leave += EditDate_Leave;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl2.Location = new System.Drawing.Point(85, 5);
            labelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl2.Name = "labelControl2";
            labelControl2.Padding = new System.Windows.Forms.Padding(6, 2, 0, 0);
            labelControl2.Size = new System.Drawing.Size(75, 22);
            labelControl2.TabIndex = 114;
            labelControl2.Tag = "";
            labelControl2.Text = "تــاریـخ فاکتور :";
            // 
            // panelClear
            // 
            panelClear.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelClear.Controls.Add(EditNumber);
            panelClear.Controls.Add(labelControl1);
            panelClear.Dock = System.Windows.Forms.DockStyle.Top;
            panelClear.Location = new System.Drawing.Point(2, 2);
            panelClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelClear.Name = "panelClear";
            panelClear.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            panelClear.Size = new System.Drawing.Size(166, 33);
            panelClear.TabIndex = 111;
            // 
            // EditNumber
            // 
            EditNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            EditNumber.Location = new System.Drawing.Point(6, 5);
            EditNumber.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditNumber.Name = "EditNumber";
            EditNumber.Properties.Appearance.Options.UseTextOptions = true;
            EditNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditNumber.Properties.AutoHeight = false;
            EditNumber.Properties.ReadOnly = true;
            EditNumber.Properties.EditValueChanged += EditNumber_Properties_EditValueChanged;
            EditNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditNumber.Size = new System.Drawing.Size(79, 23);
            EditNumber.TabIndex = 42;
            EditNumber.ToolTip = "شماره فاکتور";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl1.Location = new System.Drawing.Point(85, 5);
            labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Padding = new System.Windows.Forms.Padding(6, 2, 0, 0);
            labelControl1.Size = new System.Drawing.Size(75, 23);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "شماره فاکتور :";
            // 
            // btnPrint
            // 
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.Appearance.Options.UseTextOptions = true;
            btnPrint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            btnPrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnPrint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnPrint.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnPrint.ImageOptions.SvgImage");
            btnPrint.Location = new System.Drawing.Point(70, 0);
            btnPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPrint.Name = "btnPrint";
            btnPrint.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnPrint.Size = new System.Drawing.Size(70, 69);
            btnPrint.TabIndex = 111;
            btnPrint.Text = "چاپ";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnNew
            // 
            btnNew.Appearance.Options.UseFont = true;
            btnNew.Appearance.Options.UseTextOptions = true;
            btnNew.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            btnNew.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnNew.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnNew.ImageOptions.SvgImage");
            btnNew.Location = new System.Drawing.Point(956, 0);
            btnNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnNew.Name = "btnNew";
            btnNew.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnNew.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnNew.Size = new System.Drawing.Size(70, 69);
            btnNew.TabIndex = 94;
            btnNew.Text = "جدید";
            btnNew.ToolTip = "ایجاد فاکتور جدید";
            btnNew.Click += btnNew_Click;
            // 
            // BtnExcel
            // 
            BtnExcel.Dock = System.Windows.Forms.DockStyle.Left;
            BtnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            BtnExcel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("BtnExcel.ImageOptions.SvgImage");
            BtnExcel.Location = new System.Drawing.Point(0, 0);
            BtnExcel.Name = "BtnExcel";
            BtnExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            BtnExcel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            BtnExcel.Size = new System.Drawing.Size(70, 69);
            BtnExcel.TabIndex = 115;
            BtnExcel.Text = "اکسل";
            BtnExcel.ToolTip = "ارسال به اکسل";
            BtnExcel.Click += BtnExcel_Click;
            // 
            // DBGrid
            // 
            // 
            // DBGrid.EmbeddedNavigator
            // 
            DBGrid.DataSource = bs;
            DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DBGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            DBGrid.Location = new System.Drawing.Point(0, 321);
            DBGrid.MainView = GridViewData;
            DBGrid.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            DBGrid.Name = "DBGrid";
            DBGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { btnGoodEdit, repositoryItemButtonEdit1, btnDelRecord, BtnEditGood });
            DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            DBGrid.Size = new System.Drawing.Size(1026, 247);
            DBGrid.TabIndex = 93;
            DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewData });
            DBGrid.ProcessGridKey += DBGrid_ProcessGridKey;
            DBGrid.Click += DBGrid_Click;
            DBGrid.KeyPress += DBGrid_KeyPress;
            DBGrid.MouseUp += DBGrid_MouseUp;
            // 
            // GridViewData
            // 
            GridViewData.GridControl = DBGrid;
            GridViewData.ActiveFilterEnabled = false;
            GridViewData.Appearance.FooterPanel.Options.UseTextOptions = true;
            GridViewData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            GridViewData.Appearance.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            GridViewData.Appearance.Row.Options.UseFont = true;
            GridViewData.Appearance.Row.Options.UseTextOptions = true;
            GridViewData.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewData.ColumnPanelRowHeight = 26;
            GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { iRowNumber, ColumnDelete, gridColumn12, gridColumn4, gridColumn1, gridColumn2, gridColumn5, gridColumn3, gridColumn11, FewColumn, gridColumn10, gridColumn7, cTotalPrice, FarctPriceColumn, gridColumn14, TaxColumn, cLegalInc, cLegalDec, gridColumn16, gridColumn8, gridColumn15, gridColumn9, NetPriceColumn, gridColumn6, cAmountPaid, gridColumn13 });
            GridViewData.DetailHeight = 306;
            GridViewData.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", FewColumn, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", cTotalPrice, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", FarctPriceColumn, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", cLegalInc, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", cLegalDec, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", NetPriceColumn, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", TaxColumn, "") });
            GridViewData.Name = "GridViewData";
            GridViewData.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.Editable = false;
            GridViewData.OptionsBehavior.ReadOnly = true;
            GridViewData.OptionsEditForm.BindingMode = DevExpress.XtraGrid.Views.Grid.EditFormBindingMode.Direct;
            GridViewData.OptionsEditForm.PopupEditFormWidth = 933;
            GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            GridViewData.OptionsEditForm.ShowOnEnterKey = DevExpress.Utils.DefaultBoolean.True;
            GridViewData.OptionsFilter.AllowFilterEditor = false;
            GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            GridViewData.OptionsMenu.ShowFooterItem = true;
            GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewData.OptionsNavigation.AutoFocusNewRow = true;
            GridViewData.OptionsSelection.MultiSelect = true;
            GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            GridViewData.OptionsView.ColumnAutoWidth = false;
            GridViewData.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            GridViewData.OptionsView.ShowFooter = true;
            GridViewData.RowHeight = 26;
            GridViewData.ShowingEditor += GridViewData_ShowingEditor;
            GridViewData.CellValueChanging += GridViewData_CellValueChanging;
            // 
            // iRowNumber
            // 
            iRowNumber.AppearanceCell.Options.UseFont = true;
            iRowNumber.AppearanceCell.Options.UseTextOptions = true;
            iRowNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            iRowNumber.AppearanceHeader.Options.UseFont = true;
            iRowNumber.AppearanceHeader.Options.UseTextOptions = true;
            iRowNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            iRowNumber.Caption = "ردیف";
            iRowNumber.Name = "iRowNumber";
            iRowNumber.OptionsColumn.AllowEdit = false;
            iRowNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            iRowNumber.OptionsColumn.AllowIncrementalSearch = false;
            iRowNumber.OptionsColumn.AllowMove = false;
            iRowNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            iRowNumber.OptionsColumn.FixedWidth = true;
            iRowNumber.OptionsColumn.ReadOnly = true;
            iRowNumber.OptionsColumn.ShowInCustomizationForm = false;
            iRowNumber.OptionsColumn.ShowInExpressionEditor = false;
            iRowNumber.Visible = true;
            iRowNumber.VisibleIndex = 2;
            iRowNumber.Width = 58;
            // 
            // ColumnDelete
            // 
            ColumnDelete.ColumnEdit = btnDelRecord;
            ColumnDelete.Name = "ColumnDelete";
            ColumnDelete.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            ColumnDelete.OptionsFilter.AllowAutoFilter = false;
            ColumnDelete.OptionsFilter.AllowFilter = false;
            ColumnDelete.ToolTip = "حذف ردیف";
            ColumnDelete.Visible = true;
            ColumnDelete.VisibleIndex = 0;
            ColumnDelete.Width = 30;
            // 
            // btnDelRecord
            // 
            btnDelRecord.AutoHeight = false;
            editorButtonImageOptions1.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions1.Image");
            btnDelRecord.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            btnDelRecord.Name = "btnDelRecord";
            btnDelRecord.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn12
            // 
            gridColumn12.ColumnEdit = btnGoodEdit;
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn12.OptionsFilter.AllowAutoFilter = false;
            gridColumn12.OptionsFilter.AllowFilter = false;
            gridColumn12.ToolTip = "ویرایش اطلاعات کالا";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 1;
            gridColumn12.Width = 30;
            // 
            // btnGoodEdit
            // 
            btnGoodEdit.AutoHeight = false;
            editorButtonImageOptions2.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image");
            btnGoodEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            btnGoodEdit.ContextImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnGoodEdit.ContextImageOptions.Image");
            btnGoodEdit.Name = "btnGoodEdit";
            btnGoodEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseFont = true;
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseFont = true;
            gridColumn4.Caption = "کد سامانه";
            gridColumn4.FieldName = "sCodeGlobal";
            gridColumn4.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            gridColumn4.ToolTip = "کد کالا خدمات در سامانه";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 120;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseFont = true;
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseFont = true;
            gridColumn1.Caption = "کد کالا";
            gridColumn1.FieldName = "sCode";
            gridColumn1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            gridColumn1.ToolTip = "کد داخلی کالا خدمات";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 4;
            gridColumn1.Width = 105;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseFont = true;
            gridColumn2.AppearanceHeader.Options.UseFont = true;
            gridColumn2.Caption = "عنوان داخلی کالا یا خدمات";
            gridColumn2.ColumnEdit = BtnEditGood;
            gridColumn2.FieldName = "sName";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 5;
            gridColumn2.Width = 327;
            // 
            // BtnEditGood
            // 
            BtnEditGood.AutoHeight = false;
            BtnEditGood.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) });
            BtnEditGood.Name = "BtnEditGood";
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseFont = true;
            gridColumn5.AppearanceHeader.Options.UseFont = true;
            gridColumn5.Caption = "عنوان کالا یا خدمات در سامانه";
            gridColumn5.FieldName = "sNameGlobal";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Width = 327;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseFont = true;
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseFont = true;
            gridColumn3.Caption = "واحد";
            gridColumn3.FieldName = "sNameUnit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.ToolTip = "واحد کالا خدمات";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 6;
            gridColumn3.Width = 58;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceHeader.Options.UseFont = true;
            gridColumn11.Caption = "مقدار اصلی";
            gridColumn11.DisplayFormat.FormatString = "Number";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn11.FieldName = "FewBase";
            gridColumn11.MinWidth = 23;
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 7;
            gridColumn11.Width = 87;
            // 
            // FewColumn
            // 
            FewColumn.AppearanceCell.Options.UseFont = true;
            FewColumn.AppearanceCell.Options.UseTextOptions = true;
            FewColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            FewColumn.AppearanceHeader.Options.UseFont = true;
            FewColumn.Caption = "مقدار";
            FewColumn.DisplayFormat.FormatString = "Number";
            FewColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            FewColumn.FieldName = "Few";
            FewColumn.Name = "FewColumn";
            FewColumn.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            FewColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            FewColumn.Visible = true;
            FewColumn.VisibleIndex = 8;
            FewColumn.Width = 58;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseFont = true;
            gridColumn10.Caption = "وزن خالص";
            gridColumn10.DisplayFormat.FormatString = "Number";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn10.FieldName = "nw";
            gridColumn10.MinWidth = 23;
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn10.ToolTip = "کیلوگرم";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 9;
            gridColumn10.Width = 93;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseFont = true;
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn7.AppearanceHeader.Options.UseFont = true;
            gridColumn7.Caption = "نرخ واحد";
            gridColumn7.DisplayFormat.FormatString = "Number";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn7.FieldName = "UnitPrice";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 10;
            gridColumn7.Width = 111;
            // 
            // cTotalPrice
            // 
            cTotalPrice.AppearanceCell.Options.UseFont = true;
            cTotalPrice.AppearanceCell.Options.UseTextOptions = true;
            cTotalPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cTotalPrice.AppearanceHeader.Options.UseFont = true;
            cTotalPrice.Caption = "مبلغ ناخالص";
            cTotalPrice.DisplayFormat.FormatString = "Number";
            cTotalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            cTotalPrice.FieldName = "TotalPrice";
            cTotalPrice.Name = "cTotalPrice";
            cTotalPrice.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            cTotalPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            cTotalPrice.Visible = true;
            cTotalPrice.VisibleIndex = 11;
            cTotalPrice.Width = 111;
            // 
            // FarctPriceColumn
            // 
            FarctPriceColumn.AppearanceCell.Options.UseFont = true;
            FarctPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            FarctPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            FarctPriceColumn.AppearanceHeader.Options.UseFont = true;
            FarctPriceColumn.Caption = "مبلغ تخفیف";
            FarctPriceColumn.DisplayFormat.FormatString = "Number";
            FarctPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            FarctPriceColumn.FieldName = "FractPrice";
            FarctPriceColumn.Name = "FarctPriceColumn";
            FarctPriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            FarctPriceColumn.Visible = true;
            FarctPriceColumn.VisibleIndex = 12;
            FarctPriceColumn.Width = 93;
            // 
            // gridColumn14
            // 
            gridColumn14.AppearanceCell.Options.UseFont = true;
            gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn14.AppearanceHeader.Options.UseFont = true;
            gridColumn14.Caption = "% مالیات";
            gridColumn14.DisplayFormat.FormatString = "Number";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn14.FieldName = "TaxPercent";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 13;
            gridColumn14.Width = 73;
            // 
            // TaxColumn
            // 
            TaxColumn.AppearanceCell.Options.UseFont = true;
            TaxColumn.AppearanceCell.Options.UseTextOptions = true;
            TaxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            TaxColumn.AppearanceHeader.Options.UseFont = true;
            TaxColumn.Caption = "مالیات";
            TaxColumn.DisplayFormat.FormatString = "Number";
            TaxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            TaxColumn.FieldName = "Tax";
            TaxColumn.Name = "TaxColumn";
            TaxColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            TaxColumn.Visible = true;
            TaxColumn.VisibleIndex = 14;
            TaxColumn.Width = 99;
            // 
            // cLegalInc
            // 
            cLegalInc.AppearanceCell.Options.UseFont = true;
            cLegalInc.AppearanceCell.Options.UseTextOptions = true;
            cLegalInc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cLegalInc.AppearanceHeader.Options.UseFont = true;
            cLegalInc.Caption = "س ا قانونی";
            cLegalInc.DisplayFormat.FormatString = "Number";
            cLegalInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            cLegalInc.FieldName = "LegalInc";
            cLegalInc.Name = "cLegalInc";
            cLegalInc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            cLegalInc.ToolTip = "مبلغ سایر اضافات قانونی";
            cLegalInc.Visible = true;
            cLegalInc.VisibleIndex = 15;
            cLegalInc.Width = 82;
            // 
            // cLegalDec
            // 
            cLegalDec.AppearanceCell.Options.UseFont = true;
            cLegalDec.AppearanceCell.Options.UseTextOptions = true;
            cLegalDec.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cLegalDec.AppearanceHeader.Options.UseFont = true;
            cLegalDec.Caption = "س ک قانونی";
            cLegalDec.DisplayFormat.FormatString = "Number";
            cLegalDec.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            cLegalDec.FieldName = "LegalDec";
            cLegalDec.Name = "cLegalDec";
            cLegalDec.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            cLegalDec.ToolTip = "مبلغ سایر کسورات قانونی";
            cLegalDec.Visible = true;
            cLegalDec.VisibleIndex = 16;
            cLegalDec.Width = 82;
            // 
            // gridColumn16
            // 
            gridColumn16.AppearanceCell.Options.UseFont = true;
            gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn16.AppearanceHeader.Options.UseFont = true;
            gridColumn16.Caption = "نرخ سایر مالیات و عوارض";
            gridColumn16.DisplayFormat.FormatString = "Number";
            gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn16.FieldName = "odr";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 17;
            gridColumn16.Width = 168;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn8.AppearanceHeader.Options.UseFont = true;
            gridColumn8.Caption = "سایر مالیات و عوارض";
            gridColumn8.DisplayFormat.FormatString = "Number";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn8.FieldName = "odam";
            gridColumn8.MinWidth = 23;
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn8.ToolTip = "مبلغ سایر مالیات و عوارض";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 18;
            gridColumn8.Width = 130;
            // 
            // gridColumn15
            // 
            gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn15.AppearanceHeader.Options.UseFont = true;
            gridColumn15.Caption = "نرخ سایر وجوه قانونی";
            gridColumn15.DisplayFormat.FormatString = "Number";
            gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn15.FieldName = "olr";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 19;
            gridColumn15.Width = 150;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn9.AppearanceHeader.Options.UseFont = true;
            gridColumn9.Caption = " مبلغ سایر وجوه قانونی";
            gridColumn9.DisplayFormat.FormatString = "Number";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn9.FieldName = "olam";
            gridColumn9.MinWidth = 23;
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn9.ToolTip = "مبلغ سایر وجوه قانونی";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 20;
            gridColumn9.Width = 117;
            // 
            // NetPriceColumn
            // 
            NetPriceColumn.AppearanceCell.Options.UseFont = true;
            NetPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            NetPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            NetPriceColumn.AppearanceHeader.Options.UseFont = true;
            NetPriceColumn.Caption = "مبلغ کل";
            NetPriceColumn.DisplayFormat.FormatString = "Number";
            NetPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            NetPriceColumn.FieldName = "NetPrice";
            NetPriceColumn.Name = "NetPriceColumn";
            NetPriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            NetPriceColumn.Visible = true;
            NetPriceColumn.VisibleIndex = 21;
            NetPriceColumn.Width = 111;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn6.AppearanceHeader.Options.UseFont = true;
            gridColumn6.Caption = "ارزش ارزی";
            gridColumn6.DisplayFormat.FormatString = "Number";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn6.FieldName = "sscv";
            gridColumn6.MinWidth = 23;
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 22;
            gridColumn6.Width = 93;
            // 
            // cAmountPaid
            // 
            cAmountPaid.AppearanceHeader.Options.UseFont = true;
            cAmountPaid.Caption = "مبلغ پرداختی نقدی";
            cAmountPaid.DisplayFormat.FormatString = "Number";
            cAmountPaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            cAmountPaid.FieldName = "AmountPaid";
            cAmountPaid.Name = "cAmountPaid";
            cAmountPaid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountPaid", "Number") });
            cAmountPaid.Width = 120;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceHeader.Options.UseFont = true;
            gridColumn13.Caption = "توضیحات";
            gridColumn13.FieldName = "sDescription";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 23;
            gridColumn13.Width = 400;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // panelCurrency
            // 
            panelCurrency.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelCurrency.Controls.Add(panelControl10);
            panelCurrency.Controls.Add(panelControl8);
            panelCurrency.Controls.Add(panelCottageDate);
            panelCurrency.Controls.Add(panelCottagesNumber);
            panelCurrency.Controls.Add(panelCustomsCode);
            panelCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            panelCurrency.Location = new System.Drawing.Point(0, 69);
            panelCurrency.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCurrency.Name = "panelCurrency";
            panelCurrency.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            panelCurrency.Size = new System.Drawing.Size(1026, 37);
            panelCurrency.TabIndex = 94;
            // 
            // panelControl10
            // 
            panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl10.Controls.Add(Editexr);
            panelControl10.Controls.Add(comboBoxEdit5);
            panelControl10.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl10.Location = new System.Drawing.Point(-3, 5);
            panelControl10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl10.Name = "panelControl10";
            panelControl10.Size = new System.Drawing.Size(229, 27);
            panelControl10.TabIndex = 51;
            // 
            // Editexr
            // 
            Editexr.Dock = System.Windows.Forms.DockStyle.Fill;
            Editexr.Location = new System.Drawing.Point(0, 0);
            Editexr.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Editexr.Name = "Editexr";
            Editexr.Properties.Appearance.Options.UseTextOptions = true;
            Editexr.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Editexr.Properties.AutoHeight = false;
            Editexr.Properties.ReadOnly = true;
            Editexr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Editexr.Size = new System.Drawing.Size(121, 27);
            Editexr.TabIndex = 40;
            Editexr.ToolTip = "شماره فاکتور";
            // 
            // comboBoxEdit5
            // 
            comboBoxEdit5.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit5.EditValue = "نرخ برابری ارز :";
            comboBoxEdit5.Location = new System.Drawing.Point(121, 0);
            comboBoxEdit5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit5.Name = "comboBoxEdit5";
            comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit5.Properties.AutoComplete = false;
            comboBoxEdit5.Properties.AutoHeight = false;
            comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit5.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit5.Properties.ReadOnly = true;
            comboBoxEdit5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit5.Size = new System.Drawing.Size(108, 27);
            comboBoxEdit5.TabIndex = 41;
            comboBoxEdit5.ToolTip = "نوع فاکتور";
            // 
            // panelControl8
            // 
            panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl8.Controls.Add(EditCurrency);
            panelControl8.Controls.Add(btnCurr);
            panelControl8.Controls.Add(comboBoxEdit4);
            panelControl8.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl8.Location = new System.Drawing.Point(226, 5);
            panelControl8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl8.Name = "panelControl8";
            panelControl8.Size = new System.Drawing.Size(189, 27);
            panelControl8.TabIndex = 50;
            // 
            // EditCurrency
            // 
            EditCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            EditCurrency.Location = new System.Drawing.Point(33, 0);
            EditCurrency.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditCurrency.Name = "EditCurrency";
            EditCurrency.Properties.Appearance.Options.UseTextOptions = true;
            EditCurrency.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditCurrency.Properties.AutoHeight = false;
            EditCurrency.Properties.ReadOnly = true;
            EditCurrency.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditCurrency.Size = new System.Drawing.Size(101, 27);
            EditCurrency.TabIndex = 40;
            EditCurrency.ToolTip = "شماره فاکتور";
            // 
            // btnCurr
            // 
            btnCurr.Appearance.Options.UseFont = true;
            btnCurr.Appearance.Options.UseTextOptions = true;
            btnCurr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnCurr.Dock = System.Windows.Forms.DockStyle.Left;
            btnCurr.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnCurr.ImageOptions.Image");
            btnCurr.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnCurr.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnCurr.Location = new System.Drawing.Point(0, 0);
            btnCurr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnCurr.Name = "btnCurr";
            btnCurr.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnCurr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnCurr.Size = new System.Drawing.Size(33, 27);
            btnCurr.TabIndex = 95;
            btnCurr.ToolTip = "بازکردن لیست مشتریان";
            btnCurr.Click += btnCurr_Click;
            // 
            // comboBoxEdit4
            // 
            comboBoxEdit4.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit4.EditValue = "ارز :";
            comboBoxEdit4.Location = new System.Drawing.Point(134, 0);
            comboBoxEdit4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit4.Properties.AutoComplete = false;
            comboBoxEdit4.Properties.AutoHeight = false;
            comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit4.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit4.Properties.ReadOnly = true;
            comboBoxEdit4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit4.Size = new System.Drawing.Size(55, 27);
            comboBoxEdit4.TabIndex = 41;
            comboBoxEdit4.ToolTip = "نوع فاکتور";
            // 
            // panelCottageDate
            // 
            panelCottageDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelCottageDate.Controls.Add(Editcdcd);
            panelCottageDate.Controls.Add(comboBoxEdit2);
            panelCottageDate.Dock = System.Windows.Forms.DockStyle.Right;
            panelCottageDate.Location = new System.Drawing.Point(415, 5);
            panelCottageDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCottageDate.Name = "panelCottageDate";
            panelCottageDate.Size = new System.Drawing.Size(196, 27);
            panelCottageDate.TabIndex = 48;
            // 
            // Editcdcd
            // 
            Editcdcd.Dock = System.Windows.Forms.DockStyle.Fill;
            Editcdcd.EditValue = "____/__/__";
            Editcdcd.Location = new System.Drawing.Point(0, 0);
            Editcdcd.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Editcdcd.Name = "Editcdcd";
            Editcdcd.Properties.Appearance.Options.UseTextOptions = true;
            Editcdcd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Editcdcd.Properties.AutoHeight = false;
            Editcdcd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            Editcdcd.Properties.MaskSettings.Set("mask", "9999/99/99");
            Editcdcd.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            Editcdcd.Properties.MaskSettings.Set("saveLiterals", true);
            Editcdcd.Properties.MaskSettings.Set("culture", "");
            Editcdcd.Properties.NullText = "    /  /";
            Editcdcd.Properties.ReadOnly = true;
            Editcdcd.Properties.UseMaskAsDisplayFormat = true;
            Editcdcd.Size = new System.Drawing.Size(102, 27);
            Editcdcd.TabIndex = 11;
            Editcdcd.ToolTip = "تاریخ فاکتور";
            // 
            // comboBoxEdit2
            // 
            comboBoxEdit2.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit2.EditValue = "تاریخ کوتاژ :";
            comboBoxEdit2.Location = new System.Drawing.Point(102, 0);
            comboBoxEdit2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit2.Properties.AutoComplete = false;
            comboBoxEdit2.Properties.AutoHeight = false;
            comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit2.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit2.Properties.ReadOnly = true;
            comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit2.Size = new System.Drawing.Size(94, 27);
            comboBoxEdit2.TabIndex = 42;
            comboBoxEdit2.ToolTip = "نوع فاکتور";
            // 
            // panelCottagesNumber
            // 
            panelCottagesNumber.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelCottagesNumber.Controls.Add(Editcdcn);
            panelCottagesNumber.Controls.Add(comboBoxEdit3);
            panelCottagesNumber.Dock = System.Windows.Forms.DockStyle.Right;
            panelCottagesNumber.Location = new System.Drawing.Point(611, 5);
            panelCottagesNumber.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCottagesNumber.Name = "panelCottagesNumber";
            panelCottagesNumber.Size = new System.Drawing.Size(220, 27);
            panelCottagesNumber.TabIndex = 49;
            // 
            // Editcdcn
            // 
            Editcdcn.Dock = System.Windows.Forms.DockStyle.Fill;
            Editcdcn.Location = new System.Drawing.Point(0, 0);
            Editcdcn.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Editcdcn.Name = "Editcdcn";
            Editcdcn.Properties.Appearance.Options.UseTextOptions = true;
            Editcdcn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Editcdcn.Properties.AutoHeight = false;
            Editcdcn.Properties.ReadOnly = true;
            Editcdcn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Editcdcn.Size = new System.Drawing.Size(118, 27);
            Editcdcn.TabIndex = 40;
            Editcdcn.ToolTip = "شماره فاکتور";
            // 
            // comboBoxEdit3
            // 
            comboBoxEdit3.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit3.EditValue = "شماره کوتاژ :";
            comboBoxEdit3.Location = new System.Drawing.Point(118, 0);
            comboBoxEdit3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit3.Properties.AutoComplete = false;
            comboBoxEdit3.Properties.AutoHeight = false;
            comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit3.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit3.Properties.ReadOnly = true;
            comboBoxEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit3.Size = new System.Drawing.Size(102, 27);
            comboBoxEdit3.TabIndex = 41;
            comboBoxEdit3.ToolTip = "نوع فاکتور";
            // 
            // panelCustomsCode
            // 
            panelCustomsCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelCustomsCode.Controls.Add(Editscc);
            panelCustomsCode.Controls.Add(comboBoxEdit1);
            panelCustomsCode.Dock = System.Windows.Forms.DockStyle.Right;
            panelCustomsCode.Location = new System.Drawing.Point(831, 5);
            panelCustomsCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCustomsCode.Name = "panelCustomsCode";
            panelCustomsCode.Size = new System.Drawing.Size(189, 27);
            panelCustomsCode.TabIndex = 47;
            // 
            // Editscc
            // 
            Editscc.Dock = System.Windows.Forms.DockStyle.Fill;
            Editscc.Location = new System.Drawing.Point(0, 0);
            Editscc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Editscc.Name = "Editscc";
            Editscc.Properties.Appearance.Options.UseTextOptions = true;
            Editscc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Editscc.Properties.AutoHeight = false;
            Editscc.Properties.ReadOnly = true;
            Editscc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Editscc.Size = new System.Drawing.Size(103, 27);
            Editscc.TabIndex = 40;
            Editscc.ToolTip = "شماره فاکتور";
            // 
            // comboBoxEdit1
            // 
            comboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit1.EditValue = "کد گمرک :";
            comboBoxEdit1.Location = new System.Drawing.Point(103, 0);
            comboBoxEdit1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit1.Properties.AutoComplete = false;
            comboBoxEdit1.Properties.AutoHeight = false;
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit1.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit1.Properties.ReadOnly = true;
            comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit1.Size = new System.Drawing.Size(86, 27);
            comboBoxEdit1.TabIndex = 41;
            comboBoxEdit1.ToolTip = "نوع فاکتور";
            // 
            // panelCurr2
            // 
            panelCurr2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelCurr2.Controls.Add(panelControl16);
            panelCurr2.Dock = System.Windows.Forms.DockStyle.Top;
            panelCurr2.Location = new System.Drawing.Point(0, 106);
            panelCurr2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelCurr2.Name = "panelCurr2";
            panelCurr2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            panelCurr2.Size = new System.Drawing.Size(1026, 37);
            panelCurr2.TabIndex = 95;
            // 
            // panelControl16
            // 
            panelControl16.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl16.Controls.Add(Editscln);
            panelControl16.Controls.Add(comboBoxEdit10);
            panelControl16.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl16.Location = new System.Drawing.Point(699, 5);
            panelControl16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl16.Name = "panelControl16";
            panelControl16.Size = new System.Drawing.Size(327, 27);
            panelControl16.TabIndex = 47;
            // 
            // Editscln
            // 
            Editscln.Dock = System.Windows.Forms.DockStyle.Fill;
            Editscln.Location = new System.Drawing.Point(0, 0);
            Editscln.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Editscln.Name = "Editscln";
            Editscln.Properties.Appearance.Options.UseTextOptions = true;
            Editscln.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Editscln.Properties.AutoHeight = false;
            Editscln.Properties.ReadOnly = true;
            Editscln.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Editscln.Size = new System.Drawing.Size(160, 27);
            Editscln.TabIndex = 40;
            Editscln.ToolTip = "شماره فاکتور";
            // 
            // comboBoxEdit10
            // 
            comboBoxEdit10.Dock = System.Windows.Forms.DockStyle.Right;
            comboBoxEdit10.EditValue = "شماره پروانه گمرکی :";
            comboBoxEdit10.Location = new System.Drawing.Point(160, 0);
            comboBoxEdit10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            comboBoxEdit10.Name = "comboBoxEdit10";
            comboBoxEdit10.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit10.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit10.Properties.AutoComplete = false;
            comboBoxEdit10.Properties.AutoHeight = false;
            comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit10.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            comboBoxEdit10.Properties.ReadOnly = true;
            comboBoxEdit10.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit10.Size = new System.Drawing.Size(167, 27);
            comboBoxEdit10.TabIndex = 41;
            comboBoxEdit10.ToolTip = "نوع فاکتور";
            // 
            // pEdit
            // 
            pEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pEdit.Controls.Add(panelControl12);
            pEdit.Dock = System.Windows.Forms.DockStyle.Top;
            pEdit.Location = new System.Drawing.Point(0, 143);
            pEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pEdit.Name = "pEdit";
            pEdit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 5);
            pEdit.Size = new System.Drawing.Size(1026, 33);
            pEdit.TabIndex = 96;
            // 
            // panelControl12
            // 
            panelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl12.Controls.Add(EditDateEdit);
            panelControl12.Controls.Add(LableDateEdit);
            panelControl12.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl12.Location = new System.Drawing.Point(822, 3);
            panelControl12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl12.Name = "panelControl12";
            panelControl12.Size = new System.Drawing.Size(204, 25);
            panelControl12.TabIndex = 47;
            // 
            // EditDateEdit
            // 
            EditDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            EditDateEdit.EditValue = "____/__/__";
            EditDateEdit.Location = new System.Drawing.Point(0, 0);
            EditDateEdit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditDateEdit.Name = "EditDateEdit";
            EditDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            EditDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditDateEdit.Properties.AutoHeight = false;
            EditDateEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            EditDateEdit.Properties.MaskSettings.Set("mask", "9999/99/99");
            EditDateEdit.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            EditDateEdit.Properties.MaskSettings.Set("saveLiterals", true);
            EditDateEdit.Properties.MaskSettings.Set("culture", "");
            EditDateEdit.Properties.NullText = "    /  /";
            EditDateEdit.Properties.UseMaskAsDisplayFormat = true;
            EditDateEdit.Size = new System.Drawing.Size(92, 25);
            EditDateEdit.TabIndex = 42;
            EditDateEdit.ToolTip = "تاریخ فاکتور";
            EditDateEdit.Leave += EditDate_Leave;
            // 
            // LableDateEdit
            // 
            LableDateEdit.Dock = System.Windows.Forms.DockStyle.Right;
            LableDateEdit.EditValue = "تاریخ ویرایش:";
            LableDateEdit.Location = new System.Drawing.Point(92, 0);
            LableDateEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            LableDateEdit.Name = "LableDateEdit";
            LableDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            LableDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            LableDateEdit.Properties.AutoComplete = false;
            LableDateEdit.Properties.AutoHeight = false;
            LableDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            LableDateEdit.Properties.Items.AddRange(new object[] { "فروش", "برگشت از فروش" });
            LableDateEdit.Properties.ReadOnly = true;
            LableDateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            LableDateEdit.Size = new System.Drawing.Size(112, 25);
            LableDateEdit.TabIndex = 41;
            LableDateEdit.ToolTip = "نوع فاکتور";
            // 
            // PanelSalesContract
            // 
            PanelSalesContract.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelSalesContract.Controls.Add(BtnSalesContract);
            PanelSalesContract.Controls.Add(panelControl17);
            PanelSalesContract.Controls.Add(rgPattern);
            PanelSalesContract.Dock = System.Windows.Forms.DockStyle.Top;
            PanelSalesContract.Location = new System.Drawing.Point(0, 176);
            PanelSalesContract.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            PanelSalesContract.Name = "PanelSalesContract";
            PanelSalesContract.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            PanelSalesContract.Size = new System.Drawing.Size(1026, 37);
            PanelSalesContract.TabIndex = 97;
            PanelSalesContract.Visible = false;
            // 
            // BtnSalesContract
            // 
            BtnSalesContract.Appearance.Options.UseFont = true;
            BtnSalesContract.Appearance.Options.UseTextOptions = true;
            BtnSalesContract.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            BtnSalesContract.Dock = System.Windows.Forms.DockStyle.Right;
            BtnSalesContract.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("BtnSalesContract.ImageOptions.Image");
            BtnSalesContract.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            BtnSalesContract.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            BtnSalesContract.Location = new System.Drawing.Point(478, 5);
            BtnSalesContract.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BtnSalesContract.Name = "BtnSalesContract";
            BtnSalesContract.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            BtnSalesContract.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            BtnSalesContract.Size = new System.Drawing.Size(39, 27);
            BtnSalesContract.TabIndex = 93;
            BtnSalesContract.ToolTip = "لیست قراردادها";
            BtnSalesContract.Visible = false;
            BtnSalesContract.Click += BtnSalesContract_Click;
            // 
            // panelControl17
            // 
            panelControl17.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl17.Controls.Add(EditSalesContract);
            panelControl17.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl17.Location = new System.Drawing.Point(517, 5);
            panelControl17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl17.Name = "panelControl17";
            panelControl17.Size = new System.Drawing.Size(203, 27);
            panelControl17.TabIndex = 47;
            // 
            // EditSalesContract
            // 
            EditSalesContract.Dock = System.Windows.Forms.DockStyle.Fill;
            EditSalesContract.EditValue = "";
            EditSalesContract.Location = new System.Drawing.Point(0, 0);
            EditSalesContract.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditSalesContract.Name = "EditSalesContract";
            EditSalesContract.Properties.Appearance.Options.UseTextOptions = true;
            EditSalesContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditSalesContract.Properties.AutoHeight = false;
            EditSalesContract.Properties.ReadOnly = true;
            EditSalesContract.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditSalesContract.Size = new System.Drawing.Size(203, 27);
            EditSalesContract.TabIndex = 40;
            EditSalesContract.ToolTip = "شناسه یکتای ثبت قرارداد فروشنده";
            EditSalesContract.Visible = false;
            // 
            // rgPattern
            // 
            rgPattern.Dock = System.Windows.Forms.DockStyle.Right;
            rgPattern.Location = new System.Drawing.Point(720, 5);
            rgPattern.Name = "rgPattern";
            rgPattern.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "بدون قرارداد"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "دارای قرارداد فروش") });
            rgPattern.Size = new System.Drawing.Size(306, 27);
            rgPattern.TabIndex = 95;
            rgPattern.SelectedIndexChanged += rgPattern_SelectedIndexChanged;
            // 
            // panelDescription
            // 
            panelDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelDescription.Controls.Add(EditDesc);
            panelDescription.Controls.Add(cBoxAddDesc);
            panelDescription.Controls.Add(labelControl5);
            panelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            panelDescription.Location = new System.Drawing.Point(0, 284);
            panelDescription.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelDescription.Name = "panelDescription";
            panelDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            panelDescription.Size = new System.Drawing.Size(1026, 37);
            panelDescription.TabIndex = 98;
            // 
            // EditDesc
            // 
            EditDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            EditDesc.Location = new System.Drawing.Point(226, 5);
            EditDesc.Margin = new System.Windows.Forms.Padding(2);
            EditDesc.Name = "EditDesc";
            EditDesc.Properties.AutoHeight = false;
            EditDesc.Properties.Name = "EditDesc";
            EditDesc.Size = new System.Drawing.Size(725, 27);
            EditDesc.TabIndex = 5;
            // 
            // cBoxAddDesc
            // 
            cBoxAddDesc.Dock = System.Windows.Forms.DockStyle.Left;
            cBoxAddDesc.EditValue = true;
            cBoxAddDesc.Location = new System.Drawing.Point(0, 5);
            cBoxAddDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cBoxAddDesc.Name = "cBoxAddDesc";
            cBoxAddDesc.Properties.AutoHeight = false;
            cBoxAddDesc.Properties.Caption = "در ارسال به شرح  کالا هر ردیف اضافه شود";
            cBoxAddDesc.Size = new System.Drawing.Size(226, 27);
            cBoxAddDesc.TabIndex = 72;
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Options.UseTextOptions = true;
            labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl5.Location = new System.Drawing.Point(951, 5);
            labelControl5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl5.Name = "labelControl5";
            labelControl5.Padding = new System.Windows.Forms.Padding(6, 5, 0, 0);
            labelControl5.Size = new System.Drawing.Size(75, 27);
            labelControl5.TabIndex = 6;
            labelControl5.Text = "توضیحات  :";
            // 
            // panelOtherData
            // 
            panelOtherData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelOtherData.Controls.Add(panelControl18);
            panelOtherData.Controls.Add(panelControl15);
            panelOtherData.Dock = System.Windows.Forms.DockStyle.Top;
            panelOtherData.Location = new System.Drawing.Point(0, 213);
            panelOtherData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelOtherData.Name = "panelOtherData";
            panelOtherData.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            panelOtherData.Size = new System.Drawing.Size(1026, 71);
            panelOtherData.TabIndex = 99;
            panelOtherData.Visible = false;
            // 
            // panelControl18
            // 
            panelControl18.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl18.Controls.Add(EditDateOrder);
            panelControl18.Controls.Add(labelControl11);
            panelControl18.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl18.Location = new System.Drawing.Point(0, 34);
            panelControl18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl18.Name = "panelControl18";
            panelControl18.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            panelControl18.Size = new System.Drawing.Size(1026, 32);
            panelControl18.TabIndex = 101;
            // 
            // EditDateOrder
            // 
            EditDateOrder.Dock = System.Windows.Forms.DockStyle.Right;
            EditDateOrder.EditValue = "____/__/__";
            EditDateOrder.Location = new System.Drawing.Point(845, 5);
            EditDateOrder.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditDateOrder.Name = "EditDateOrder";
            EditDateOrder.Properties.Appearance.Options.UseTextOptions = true;
            EditDateOrder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditDateOrder.Properties.AutoHeight = false;
            EditDateOrder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            EditDateOrder.Properties.MaskSettings.Set("mask", "9999/99/99");
            EditDateOrder.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            EditDateOrder.Properties.MaskSettings.Set("saveLiterals", true);
            EditDateOrder.Properties.MaskSettings.Set("culture", "");
            EditDateOrder.Properties.NullText = "    /  /";
            EditDateOrder.Properties.UseMaskAsDisplayFormat = true;
            EditDateOrder.Size = new System.Drawing.Size(89, 22);
            EditDateOrder.TabIndex = 114;
            EditDateOrder.ToolTip = "تاریخ فاکتور";
            EditDateOrder.Leave += EditDate_Leave;
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Options.UseTextOptions = true;
            labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl11.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl11.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl11.Location = new System.Drawing.Point(934, 5);
            labelControl11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            labelControl11.Name = "labelControl11";
            labelControl11.Padding = new System.Windows.Forms.Padding(6, 5, 5, 0);
            labelControl11.Size = new System.Drawing.Size(92, 22);
            labelControl11.TabIndex = 2;
            labelControl11.Text = "تاریخ سفارش :";
            // 
            // panelControl15
            // 
            panelControl15.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl15.Controls.Add(EditsCodeTaf);
            panelControl15.Controls.Add(labelControl10);
            panelControl15.Controls.Add(EditsNumberInternal);
            panelControl15.Controls.Add(labelControl9);
            panelControl15.Controls.Add(EditsNumberTransfer);
            panelControl15.Controls.Add(labelControl8);
            panelControl15.Controls.Add(EditsNumberOrder);
            panelControl15.Controls.Add(labelControl6);
            panelControl15.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl15.Location = new System.Drawing.Point(0, 5);
            panelControl15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panelControl15.Name = "panelControl15";
            panelControl15.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
            panelControl15.Size = new System.Drawing.Size(1026, 29);
            panelControl15.TabIndex = 100;
            // 
            // EditsCodeTaf
            // 
            EditsCodeTaf.Dock = System.Windows.Forms.DockStyle.Right;
            EditsCodeTaf.Location = new System.Drawing.Point(55, 0);
            EditsCodeTaf.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditsCodeTaf.Name = "EditsCodeTaf";
            EditsCodeTaf.Properties.Appearance.Options.UseTextOptions = true;
            EditsCodeTaf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            EditsCodeTaf.Properties.AutoHeight = false;
            EditsCodeTaf.Properties.EditValueChanged += EditNumber_Properties_EditValueChanged;
            EditsCodeTaf.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditsCodeTaf.Size = new System.Drawing.Size(148, 24);
            EditsCodeTaf.TabIndex = 49;
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Options.UseTextOptions = true;
            labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl10.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl10.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl10.Location = new System.Drawing.Point(203, 0);
            labelControl10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            labelControl10.Name = "labelControl10";
            labelControl10.Padding = new System.Windows.Forms.Padding(6, 5, 5, 0);
            labelControl10.Size = new System.Drawing.Size(90, 24);
            labelControl10.TabIndex = 48;
            labelControl10.Text = "کد تفصیلی :";
            // 
            // EditsNumberInternal
            // 
            EditsNumberInternal.Dock = System.Windows.Forms.DockStyle.Right;
            EditsNumberInternal.Location = new System.Drawing.Point(293, 0);
            EditsNumberInternal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditsNumberInternal.Name = "EditsNumberInternal";
            EditsNumberInternal.Properties.Appearance.Options.UseTextOptions = true;
            EditsNumberInternal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            EditsNumberInternal.Properties.AutoHeight = false;
            EditsNumberInternal.Properties.EditValueChanged += EditNumber_Properties_EditValueChanged;
            EditsNumberInternal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditsNumberInternal.Size = new System.Drawing.Size(148, 24);
            EditsNumberInternal.TabIndex = 47;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Options.UseTextOptions = true;
            labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl9.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl9.Location = new System.Drawing.Point(441, 0);
            labelControl9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            labelControl9.Name = "labelControl9";
            labelControl9.Padding = new System.Windows.Forms.Padding(6, 5, 5, 0);
            labelControl9.Size = new System.Drawing.Size(90, 24);
            labelControl9.TabIndex = 46;
            labelControl9.Text = "شماره داخلی :";
            // 
            // EditsNumberTransfer
            // 
            EditsNumberTransfer.Dock = System.Windows.Forms.DockStyle.Right;
            EditsNumberTransfer.Location = new System.Drawing.Point(531, 0);
            EditsNumberTransfer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditsNumberTransfer.Name = "EditsNumberTransfer";
            EditsNumberTransfer.Properties.Appearance.Options.UseTextOptions = true;
            EditsNumberTransfer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            EditsNumberTransfer.Properties.AutoHeight = false;
            EditsNumberTransfer.Properties.EditValueChanged += EditNumber_Properties_EditValueChanged;
            EditsNumberTransfer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditsNumberTransfer.Size = new System.Drawing.Size(148, 24);
            EditsNumberTransfer.TabIndex = 45;
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Options.UseTextOptions = true;
            labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl8.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl8.Location = new System.Drawing.Point(679, 0);
            labelControl8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            labelControl8.Name = "labelControl8";
            labelControl8.Padding = new System.Windows.Forms.Padding(6, 5, 5, 0);
            labelControl8.Size = new System.Drawing.Size(107, 24);
            labelControl8.TabIndex = 44;
            labelControl8.Text = "شماره صورت حمل :";
            // 
            // EditsNumberOrder
            // 
            EditsNumberOrder.Dock = System.Windows.Forms.DockStyle.Right;
            EditsNumberOrder.EditValue = "";
            EditsNumberOrder.Location = new System.Drawing.Point(786, 0);
            EditsNumberOrder.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            EditsNumberOrder.Name = "EditsNumberOrder";
            EditsNumberOrder.Properties.Appearance.Options.UseTextOptions = true;
            EditsNumberOrder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            EditsNumberOrder.Properties.AutoHeight = false;
            EditsNumberOrder.Properties.EditValueChanged += EditNumber_Properties_EditValueChanged;
            EditsNumberOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            EditsNumberOrder.Size = new System.Drawing.Size(148, 24);
            EditsNumberOrder.TabIndex = 43;
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl6.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl6.Location = new System.Drawing.Point(934, 0);
            labelControl6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            labelControl6.Name = "labelControl6";
            labelControl6.Padding = new System.Windows.Forms.Padding(6, 5, 5, 0);
            labelControl6.Size = new System.Drawing.Size(92, 24);
            labelControl6.TabIndex = 1;
            labelControl6.Text = "شماره سفارش :";
            // 
            // fmFactorUpdate
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1026, 600);
            Controls.Add(DBGrid);
            Controls.Add(panelDescription);
            Controls.Add(panelOtherData);
            Controls.Add(PanelSalesContract);
            Controls.Add(pEdit);
            Controls.Add(panelCurr2);
            Controls.Add(panelCurrency);
            Controls.Add(panelControl2);
            Controls.Add(panelControl1);
            Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Name = "fmFactorUpdate";
            Text = "فاکتور";
            KeyDown += fmeFactorUpdate_KeyDown;
            Load += fmeFactorUpdate_Load;
            ((System.ComponentModel.ISupportInitialize)(bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelCustomer)).EndInit();
            panelCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl14)).EndInit();
            panelControl14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DBCustomer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControlType)).EndInit();
            panelControlType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cBoxInty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cBoxiTypePay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl5)).EndInit();
            panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).EndInit();
            panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditCashPayment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditTypeFactor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl11)).EndInit();
            panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelClear)).EndInit();
            panelClear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnDelRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnGoodEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BtnEditGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurrency)).EndInit();
            panelCurrency.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl10)).EndInit();
            panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Editexr.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl8)).EndInit();
            panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditCurrency.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCottageDate)).EndInit();
            panelCottageDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Editcdcd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCottagesNumber)).EndInit();
            panelCottagesNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Editcdcn.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCustomsCode)).EndInit();
            panelCustomsCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Editscc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurr2)).EndInit();
            panelCurr2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl16)).EndInit();
            panelControl16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Editscln.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pEdit)).EndInit();
            pEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl12)).EndInit();
            panelControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)LableDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PanelSalesContract)).EndInit();
            PanelSalesContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl17)).EndInit();
            panelControl17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditSalesContract.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgPattern.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelDescription)).EndInit();
            panelDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditDesc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cBoxAddDesc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelOtherData)).EndInit();
            panelOtherData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl18)).EndInit();
            panelControl18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditDateOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl15)).EndInit();
            panelControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditsCodeTaf.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditsNumberInternal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditsNumberTransfer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditsNumberOrder.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
