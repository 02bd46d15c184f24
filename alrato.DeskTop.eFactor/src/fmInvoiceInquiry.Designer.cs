namespace alrato.DeskTop.eFactor
{
    partial class fmInvoiceInquiry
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
            this.EditReferenceNumber = new DevExpress.XtraEditors.TextEdit();
            this.EditStatus = new DevExpress.XtraEditors.TextEdit();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(560, 54);
            // 
            // btnSave
            // 
            this.btnSave.Size = new System.Drawing.Size(200, 50);
            this.btnSave.Text = "استعلام";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // EditReferenceNumber
            // 
            this.EditReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.EditReferenceNumber.Name = "EditReferenceNumber";
            this.EditReferenceNumber.Properties.ReadOnly = true;
            this.EditReferenceNumber.Size = new System.Drawing.Size(560, 28);
            // 
            // EditStatus
            // 
            this.EditStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.EditStatus.Name = "EditStatus";
            this.EditStatus.Properties.ReadOnly = true;
            this.EditStatus.Size = new System.Drawing.Size(560, 28);
            // 
            // DBGrid
            // 
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.GridViewData });
            // 
            // GridViewData
            // 
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsView.ShowGroupPanel = false;
            // 
            // fmInvoiceInquiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.EditStatus);
            this.Controls.Add(this.EditReferenceNumber);
            this.Name = "fmInvoiceInquiry";
            this.Text = "استعلام فاکتور";
            this.Load += new System.EventHandler(this.fmInvoiceInquiry_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.EditReferenceNumber, 0);
            this.Controls.SetChildIndex(this.EditStatus, 0);
            this.Controls.SetChildIndex(this.DBGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.TextEdit EditReferenceNumber;
        private DevExpress.XtraEditors.TextEdit EditStatus;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private System.Windows.Forms.BindingSource bs;
    }
}
