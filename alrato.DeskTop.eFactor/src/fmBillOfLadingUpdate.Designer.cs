namespace alrato.DeskTop.eFactor
{
    partial class fmBillOfLadingUpdate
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
            this.tableFields = new System.Windows.Forms.TableLayoutPanel();
            this.labelEditNumber = new DevExpress.XtraEditors.LabelControl();
            this.EditNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelEditDate = new DevExpress.XtraEditors.LabelControl();
            this.EditDate = new DevExpress.XtraEditors.TextEdit();
            this.labelEditSerial = new DevExpress.XtraEditors.LabelControl();
            this.EditSerial = new DevExpress.XtraEditors.TextEdit();
            this.labelEditDateBillOfLading = new DevExpress.XtraEditors.LabelControl();
            this.EditDateBillOfLading = new DevExpress.XtraEditors.TextEdit();
            this.labelDBCustomer = new DevExpress.XtraEditors.LabelControl();
            this.DBCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.labelEditNationlIDDriver = new DevExpress.XtraEditors.LabelControl();
            this.EditNationlIDDriver = new DevExpress.XtraEditors.TextEdit();
            this.labelEditNationlIDSender = new DevExpress.XtraEditors.LabelControl();
            this.EditNationlIDSender = new DevExpress.XtraEditors.TextEdit();
            this.labelEditNationlIDReceiver = new DevExpress.XtraEditors.LabelControl();
            this.EditNationlIDReceiver = new DevExpress.XtraEditors.TextEdit();
            this.labelEditCno = new DevExpress.XtraEditors.LabelControl();
            this.EditCno = new DevExpress.XtraEditors.TextEdit();
            this.labelEditTonw = new DevExpress.XtraEditors.LabelControl();
            this.EditTonw = new DevExpress.XtraEditors.TextEdit();
            this.labelDBGoodTransfer = new DevExpress.XtraEditors.LabelControl();
            this.DBGoodTransfer = new DevExpress.XtraEditors.LookUpEdit();
            this.labelDBOCity = new DevExpress.XtraEditors.LabelControl();
            this.DBOCity = new DevExpress.XtraEditors.LookUpEdit();
            this.labelDBDCity = new DevExpress.XtraEditors.LabelControl();
            this.DBDCity = new DevExpress.XtraEditors.LookUpEdit();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSnEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFew = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colnw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryEntity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateBillOfLading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDDriver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDSender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditTonw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGoodTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBOCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBDCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(640, 54);
            // 
            // btnSave
            // 
            this.btnSave.Size = new System.Drawing.Size(300, 50);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tableFields
            // 
            this.tableFields.ColumnCount = 4;
            this.tableFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableFields.Controls.Add(this.labelEditNumber, 0, 0);
            this.tableFields.Controls.Add(this.EditNumber, 1, 0);
            this.tableFields.Controls.Add(this.labelEditDate, 2, 0);
            this.tableFields.Controls.Add(this.EditDate, 3, 0);
            this.tableFields.Controls.Add(this.labelEditSerial, 0, 1);
            this.tableFields.Controls.Add(this.EditSerial, 1, 1);
            this.tableFields.Controls.Add(this.labelEditDateBillOfLading, 2, 1);
            this.tableFields.Controls.Add(this.EditDateBillOfLading, 3, 1);
            this.tableFields.Controls.Add(this.labelDBCustomer, 0, 2);
            this.tableFields.Controls.Add(this.DBCustomer, 1, 2);
            this.tableFields.Controls.Add(this.labelEditNationlIDDriver, 2, 2);
            this.tableFields.Controls.Add(this.EditNationlIDDriver, 3, 2);
            this.tableFields.Controls.Add(this.labelEditNationlIDSender, 0, 3);
            this.tableFields.Controls.Add(this.EditNationlIDSender, 1, 3);
            this.tableFields.Controls.Add(this.labelEditNationlIDReceiver, 2, 3);
            this.tableFields.Controls.Add(this.EditNationlIDReceiver, 3, 3);
            this.tableFields.Controls.Add(this.labelEditCno, 0, 4);
            this.tableFields.Controls.Add(this.EditCno, 1, 4);
            this.tableFields.Controls.Add(this.labelEditTonw, 2, 4);
            this.tableFields.Controls.Add(this.EditTonw, 3, 4);
            this.tableFields.Controls.Add(this.labelDBGoodTransfer, 0, 5);
            this.tableFields.Controls.Add(this.DBGoodTransfer, 1, 5);
            this.tableFields.Controls.Add(this.labelDBOCity, 2, 5);
            this.tableFields.Controls.Add(this.DBOCity, 3, 5);
            this.tableFields.Controls.Add(this.labelDBDCity, 0, 6);
            this.tableFields.Controls.Add(this.DBDCity, 1, 6);
            this.tableFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableFields.Name = "tableFields";
            this.tableFields.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tableFields.RowCount = 7;
            this.tableFields.Size = new System.Drawing.Size(640, 210);
            // 
            // EditNumber
            // 
            this.labelEditNumber.Name = "labelEditNumber";
            this.labelEditNumber.Text = "شماره";
            this.EditNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditNumber.Name = "EditNumber";
            // 
            // EditDate
            // 
            this.labelEditDate.Name = "labelEditDate";
            this.labelEditDate.Text = "تاریخ";
            this.EditDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditDate.Name = "EditDate";
            this.EditDate.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDate.Properties.MaskSettings.Set("mask", "9999/99/99");
            // 
            // EditSerial
            // 
            this.labelEditSerial.Name = "labelEditSerial";
            this.labelEditSerial.Text = "سریال بارنامه";
            this.EditSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditSerial.Name = "EditSerial";
            // 
            // EditDateBillOfLading
            // 
            this.labelEditDateBillOfLading.Name = "labelEditDateBillOfLading";
            this.labelEditDateBillOfLading.Text = "تاریخ بارنامه";
            this.EditDateBillOfLading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditDateBillOfLading.Name = "EditDateBillOfLading";
            this.EditDateBillOfLading.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateBillOfLading.Properties.MaskSettings.Set("mask", "9999/99/99");
            // 
            // DBCustomer
            // 
            this.labelDBCustomer.Name = "labelDBCustomer";
            this.labelDBCustomer.Text = "مشتری";
            this.DBCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBCustomer.Name = "DBCustomer";
            this.DBCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "مشتری") });
            this.DBCustomer.Properties.DisplayMember = "sName";
            this.DBCustomer.Properties.NullText = "";
            this.DBCustomer.Properties.ValueMember = "Sn";
            // 
            // EditNationlIDDriver
            // 
            this.labelEditNationlIDDriver.Name = "labelEditNationlIDDriver";
            this.labelEditNationlIDDriver.Text = "کد ملی راننده";
            this.EditNationlIDDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditNationlIDDriver.Name = "EditNationlIDDriver";
            // 
            // EditNationlIDSender
            // 
            this.labelEditNationlIDSender.Name = "labelEditNationlIDSender";
            this.labelEditNationlIDSender.Text = "شناسه فرستنده";
            this.EditNationlIDSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditNationlIDSender.Name = "EditNationlIDSender";
            // 
            // EditNationlIDReceiver
            // 
            this.labelEditNationlIDReceiver.Name = "labelEditNationlIDReceiver";
            this.labelEditNationlIDReceiver.Text = "شناسه گیرنده";
            this.EditNationlIDReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditNationlIDReceiver.Name = "EditNationlIDReceiver";
            // 
            // EditCno
            // 
            this.labelEditCno.Name = "labelEditCno";
            this.labelEditCno.Text = "شماره پلاک";
            this.EditCno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditCno.Name = "EditCno";
            // 
            // EditTonw
            // 
            this.labelEditTonw.Name = "labelEditTonw";
            this.labelEditTonw.Text = "وزن (تن)";
            this.EditTonw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditTonw.Name = "EditTonw";
            // 
            // DBGoodTransfer
            // 
            this.labelDBGoodTransfer.Name = "labelDBGoodTransfer";
            this.labelDBGoodTransfer.Text = "کالای حمل شده";
            this.DBGoodTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGoodTransfer.Name = "DBGoodTransfer";
            this.DBGoodTransfer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "کالای حمل شده") });
            this.DBGoodTransfer.Properties.DisplayMember = "sName";
            this.DBGoodTransfer.Properties.NullText = "";
            this.DBGoodTransfer.Properties.ValueMember = "Sn";
            // 
            // DBOCity
            // 
            this.labelDBOCity.Name = "labelDBOCity";
            this.labelDBOCity.Text = "شهر مبدا";
            this.DBOCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBOCity.Name = "DBOCity";
            this.DBOCity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "شهر مبدا") });
            this.DBOCity.Properties.DisplayMember = "sName";
            this.DBOCity.Properties.NullText = "";
            this.DBOCity.Properties.ValueMember = "Sn";
            // 
            // DBDCity
            // 
            this.labelDBDCity.Name = "labelDBDCity";
            this.labelDBDCity.Text = "شهر مقصد";
            this.DBDCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBDCity.Name = "DBDCity";
            this.DBDCity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "شهر مقصد") });
            this.DBDCity.Properties.DisplayMember = "sName";
            this.DBDCity.Properties.NullText = "";
            this.DBDCity.Properties.ValueMember = "Sn";
            // 
            // DBGrid
            // 
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryEntity });
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.GridViewData });
            // 
            // GridViewData
            // 
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSnEntity, this.colFew, this.colUnitPrice, this.colnw, this.colsDescription });
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.GridViewData.OptionsView.ShowGroupPanel = false;
            // 
            // colSnEntity
            // 
            this.colSnEntity.Caption = "کالا / خدمت";
            this.colSnEntity.ColumnEdit = this.repositoryEntity;
            this.colSnEntity.FieldName = "SnEntity";
            this.colSnEntity.Name = "colSnEntity";
            this.colSnEntity.Visible = true;
            this.colSnEntity.VisibleIndex = 0;
            // 
            // colFew
            // 
            this.colFew.Caption = "مقدار";
            this.colFew.FieldName = "Few";
            this.colFew.Name = "colFew";
            this.colFew.Visible = true;
            this.colFew.VisibleIndex = 1;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "مبلغ واحد";
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 2;
            // 
            // colnw
            // 
            this.colnw.Caption = "وزن خالص";
            this.colnw.FieldName = "nw";
            this.colnw.Name = "colnw";
            this.colnw.Visible = true;
            this.colnw.VisibleIndex = 3;
            // 
            // colsDescription
            // 
            this.colsDescription.Caption = "شرح";
            this.colsDescription.FieldName = "sDescription";
            this.colsDescription.Name = "colsDescription";
            this.colsDescription.Visible = true;
            this.colsDescription.VisibleIndex = 4;
            // 
            // repositoryEntity
            // 
            this.repositoryEntity.DisplayMember = "sName";
            this.repositoryEntity.Name = "repositoryEntity";
            this.repositoryEntity.NullText = "";
            this.repositoryEntity.ValueMember = "Sn";
            // 
            // fmBillOfLadingUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.tableFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "fmBillOfLadingUpdate";
            this.Text = "بارنامه";
            this.Load += new System.EventHandler(this.fmBillOfLadingUpdate_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.tableFields, 0);
            this.Controls.SetChildIndex(this.DBGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateBillOfLading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDDriver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDSender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNationlIDReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditTonw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGoodTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBOCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBDCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableFields;
        private DevExpress.XtraEditors.LabelControl labelEditNumber;
        private DevExpress.XtraEditors.TextEdit EditNumber;
        private DevExpress.XtraEditors.LabelControl labelEditDate;
        private DevExpress.XtraEditors.TextEdit EditDate;
        private DevExpress.XtraEditors.LabelControl labelEditSerial;
        private DevExpress.XtraEditors.TextEdit EditSerial;
        private DevExpress.XtraEditors.LabelControl labelEditDateBillOfLading;
        private DevExpress.XtraEditors.TextEdit EditDateBillOfLading;
        private DevExpress.XtraEditors.LabelControl labelDBCustomer;
        private DevExpress.XtraEditors.LookUpEdit DBCustomer;
        private DevExpress.XtraEditors.LabelControl labelEditNationlIDDriver;
        private DevExpress.XtraEditors.TextEdit EditNationlIDDriver;
        private DevExpress.XtraEditors.LabelControl labelEditNationlIDSender;
        private DevExpress.XtraEditors.TextEdit EditNationlIDSender;
        private DevExpress.XtraEditors.LabelControl labelEditNationlIDReceiver;
        private DevExpress.XtraEditors.TextEdit EditNationlIDReceiver;
        private DevExpress.XtraEditors.LabelControl labelEditCno;
        private DevExpress.XtraEditors.TextEdit EditCno;
        private DevExpress.XtraEditors.LabelControl labelEditTonw;
        private DevExpress.XtraEditors.TextEdit EditTonw;
        private DevExpress.XtraEditors.LabelControl labelDBGoodTransfer;
        private DevExpress.XtraEditors.LookUpEdit DBGoodTransfer;
        private DevExpress.XtraEditors.LabelControl labelDBOCity;
        private DevExpress.XtraEditors.LookUpEdit DBOCity;
        private DevExpress.XtraEditors.LabelControl labelDBDCity;
        private DevExpress.XtraEditors.LookUpEdit DBDCity;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraGrid.Columns.GridColumn colSnEntity;
        private DevExpress.XtraGrid.Columns.GridColumn colFew;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colnw;
        private DevExpress.XtraGrid.Columns.GridColumn colsDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryEntity;
        private System.Windows.Forms.BindingSource bs;
    }
}
