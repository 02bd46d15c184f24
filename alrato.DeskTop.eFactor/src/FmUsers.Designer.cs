namespace alrato.DeskTop.eFactor
{
    partial class FmUsers
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private DevExpress.XtraEditors.LabelControl labelFirstName;
        private DevExpress.XtraEditors.LabelControl labelLastName;
        private DevExpress.XtraEditors.TextEdit textBoxUserName;
        private DevExpress.XtraEditors.TextEdit textBoxFirstName;
        private DevExpress.XtraEditors.TextEdit textBoxLastName;
        private DevExpress.XtraEditors.SimpleButton btnPassword;
        private DevExpress.XtraEditors.PanelControl panelAccess;
        private DevExpress.XtraGrid.GridControl DBGridAccess;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewAccess;
        private System.Windows.Forms.BindingSource bsAccess;
        private DevExpress.XtraEditors.SimpleButton btnAllow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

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
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.labelFirstName = new DevExpress.XtraEditors.LabelControl();
            this.labelLastName = new DevExpress.XtraEditors.LabelControl();
            this.textBoxUserName = new DevExpress.XtraEditors.TextEdit();
            this.textBoxFirstName = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLastName = new DevExpress.XtraEditors.TextEdit();
            this.btnPassword = new DevExpress.XtraEditors.SimpleButton();
            this.panelAccess = new DevExpress.XtraEditors.PanelControl();
            this.DBGridAccess = new DevExpress.XtraGrid.GridControl();
            this.GridViewAccess = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bsAccess = new System.Windows.Forms.BindingSource(this.components);
            this.btnAllow = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAccess)).BeginInit();
            this.panelAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBGridAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccess)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(900, 38);
            this.btnInsert.Text = "جدید";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDel.Text = "حذف";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnReload.Text = "بازخوانی";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.labelUserName);
            this.panelTops.Controls.Add(this.textBoxUserName);
            this.panelTops.Controls.Add(this.labelFirstName);
            this.panelTops.Controls.Add(this.textBoxFirstName);
            this.panelTops.Controls.Add(this.labelLastName);
            this.panelTops.Controls.Add(this.textBoxLastName);
            this.panelTops.Controls.Add(this.btnPassword);
            this.panelTops.Size = new System.Drawing.Size(900, 40);
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(820, 12);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Text = "نام کاربری :";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(660, 8);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(150, 24);
            this.textBoxUserName.TabIndex = 0;
            // 
            // labelFirstName
            // 
            this.labelFirstName.Location = new System.Drawing.Point(610, 12);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Text = "نام :";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(450, 8);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(150, 24);
            this.textBoxFirstName.TabIndex = 1;
            // 
            // labelLastName
            // 
            this.labelLastName.Location = new System.Drawing.Point(370, 12);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Text = "نام خانوادگی :";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(210, 8);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(150, 24);
            this.textBoxLastName.TabIndex = 2;
            // 
            // btnPassword
            // 
            this.btnPassword.Location = new System.Drawing.Point(10, 6);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(120, 28);
            this.btnPassword.Text = "تعیین گذرواژه";
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // bs
            // 
            this.bs.DataMember = "dtUsers";
            this.bs.CurrentChanged += new System.EventHandler(this.bs_CurrentChanged);
            // 
            // GridViewData
            // 
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "کد";
            this.gridColumn1.FieldName = "Sn";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "نام کاربری";
            this.gridColumn2.FieldName = "sName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "نام";
            this.gridColumn3.FieldName = "sNameUser";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 250;
            // 
            // panelAccess
            // 
            this.panelAccess.Controls.Add(this.DBGridAccess);
            this.panelAccess.Controls.Add(this.btnAllow);
            this.panelAccess.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccess.Name = "panelAccess";
            this.panelAccess.Size = new System.Drawing.Size(320, 400);
            // 
            // DBGridAccess
            // 
            this.DBGridAccess.DataSource = this.bsAccess;
            this.DBGridAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGridAccess.MainView = this.GridViewAccess;
            this.DBGridAccess.Name = "DBGridAccess";
            this.DBGridAccess.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.GridViewAccess });
            // 
            // GridViewAccess
            // 
            this.GridViewAccess.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn4, this.gridColumn5 });
            this.GridViewAccess.GridControl = this.DBGridAccess;
            this.GridViewAccess.Name = "GridViewAccess";
            this.GridViewAccess.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewAccess.OptionsBehavior.Editable = false;
            this.GridViewAccess.OptionsBehavior.ReadOnly = true;
            this.GridViewAccess.DoubleClick += new System.EventHandler(this.btnAllow_Click);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "سطح دسترسی";
            this.gridColumn4.FieldName = "sName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 220;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "مجاز";
            this.gridColumn5.FieldName = "bAllow";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 60;
            // 
            // btnAllow
            // 
            this.btnAllow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAllow.Name = "btnAllow";
            this.btnAllow.Size = new System.Drawing.Size(320, 32);
            this.btnAllow.Text = "مجاز / غیر مجاز";
            this.btnAllow.Click += new System.EventHandler(this.btnAllow_Click);
            // 
            // FmUsers
            // 
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.panelAccess);
            this.Controls.SetChildIndex(this.panelAccess, 1);
            this.Name = "FmUsers";
            this.Text = "مدیریت کاربران";
            this.Load += new System.EventHandler(this.FmUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAccess)).EndInit();
            this.panelAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DBGridAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccess)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
