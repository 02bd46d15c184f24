namespace alrato.DeskTop.eFactor
{
    partial class FmSaveTaxIDInLocalSystem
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
            this.panelLocal = new DevExpress.XtraEditors.PanelControl();
            this.labelLocalDBTable = new DevExpress.XtraEditors.LabelControl();
            this.EditLocalDBTable = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveLocal = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLocal)).BeginInit();
            this.panelLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditLocalDBTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(862, 36);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // panelLocal
            // 
            this.panelLocal.Controls.Add(this.btnSaveLocal);
            this.panelLocal.Controls.Add(this.EditLocalDBTable);
            this.panelLocal.Controls.Add(this.labelLocalDBTable);
            this.panelLocal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLocal.Name = "panelLocal";
            this.panelLocal.Size = new System.Drawing.Size(862, 36);
            // 
            // labelLocalDBTable
            // 
            this.labelLocalDBTable.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelLocalDBTable.Name = "labelLocalDBTable";
            this.labelLocalDBTable.Text = "نام جدول در سیستم محلی";
            // 
            // EditLocalDBTable
            // 
            this.EditLocalDBTable.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditLocalDBTable.Name = "EditLocalDBTable";
            this.EditLocalDBTable.Size = new System.Drawing.Size(200, 28);
            // 
            // btnSaveLocal
            // 
            this.btnSaveLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveLocal.Name = "btnSaveLocal";
            this.btnSaveLocal.Text = "ثبت شماره های مالیاتی در سیستم محلی";
            this.btnSaveLocal.Click += new System.EventHandler(this.btnSaveLocal_Click);
            // 
            // GridViewData
            // 
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            // 
            // FmSaveTaxIDInLocalSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 474);
            this.Controls.Add(this.panelLocal);
            this.Name = "FmSaveTaxIDInLocalSystem";
            this.Text = "ثبت شماره های مالیاتی در سیستم محلی";
            this.Load += new System.EventHandler(this.FmSaveTaxIDInLocalSystem_Load);
            this.Controls.SetChildIndex(this.panelLocal, 1);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLocal)).EndInit();
            this.panelLocal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditLocalDBTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelLocal;
        private DevExpress.XtraEditors.LabelControl labelLocalDBTable;
        private DevExpress.XtraEditors.TextEdit EditLocalDBTable;
        private DevExpress.XtraEditors.SimpleButton btnSaveLocal;
    }
}
