namespace alrato.DeskTop.eFactor
{
    partial class fmImportData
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
            this.panelTops = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DBImportData = new DevExpress.XtraEditors.LookUpEdit();
            this.EditFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.cBoxReplace = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBImportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.btnSave);
            this.panelTops.Controls.Add(this.cBoxReplace);
            this.panelTops.Controls.Add(this.btnLoad);
            this.panelTops.Controls.Add(this.btnFile);
            this.panelTops.Controls.Add(this.EditFileName);
            this.panelTops.Controls.Add(this.DBImportData);
            this.panelTops.Controls.Add(this.labelControl1);
            this.panelTops.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTops.Location = new System.Drawing.Point(0, 0);
            this.panelTops.Name = "panelTops";
            this.panelTops.Size = new System.Drawing.Size(1000, 80);
            this.panelTops.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(920, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "قالب دریافت :";
            // 
            // DBImportData
            // 
            this.DBImportData.Location = new System.Drawing.Point(660, 9);
            this.DBImportData.Name = "DBImportData";
            this.DBImportData.Size = new System.Drawing.Size(250, 22);
            this.DBImportData.TabIndex = 1;
            // 
            // EditFileName
            // 
            this.EditFileName.Location = new System.Drawing.Point(260, 9);
            this.EditFileName.Name = "EditFileName";
            this.EditFileName.Size = new System.Drawing.Size(350, 22);
            this.EditFileName.TabIndex = 2;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(615, 8);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(40, 24);
            this.btnFile.TabIndex = 3;
            this.btnFile.Text = "...";
            this.btnFile.ToolTip = "انتخاب فایل اکسل";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(120, 8);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(130, 24);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cBoxReplace
            // 
            this.cBoxReplace.Location = new System.Drawing.Point(560, 45);
            this.cBoxReplace.Name = "cBoxReplace";
            this.cBoxReplace.Properties.Caption = "فاکتورهای ثبت اولیه با همین شماره جایگزین شوند";
            this.cBoxReplace.Size = new System.Drawing.Size(350, 22);
            this.cBoxReplace.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(10, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DBGrid
            // 
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.Font = new System.Drawing.Font("Tahoma", 12F);
            this.DBGrid.Location = new System.Drawing.Point(0, 80);
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGrid.Size = new System.Drawing.Size(1000, 420);
            this.DBGrid.TabIndex = 1;
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewData});
            // 
            // GridViewData
            // 
            this.GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel (*.xlsx;*.xls)|*.xlsx;*.xls";
            // 
            // fmImportData
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.panelTops);
            this.Name = "fmImportData";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.fmImportData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            this.panelTops.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBImportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelTops;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit DBImportData;
        private DevExpress.XtraEditors.TextEdit EditFileName;
        private DevExpress.XtraEditors.SimpleButton btnFile;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.CheckEdit cBoxReplace;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private System.Windows.Forms.BindingSource bs;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
