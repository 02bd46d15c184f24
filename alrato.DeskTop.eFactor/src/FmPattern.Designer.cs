namespace alrato.DeskTop.eFactor
{
    partial class FmPattern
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
            this.rgPattern = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgPattern.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 160);
            this.panelControl1.Size = new System.Drawing.Size(360, 40);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Text = "تایید";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rgPattern
            // 
            this.rgPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgPattern.Location = new System.Drawing.Point(0, 0);
            this.rgPattern.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rgPattern.Name = "rgPattern";
            this.rgPattern.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.rgPattern.Properties.Appearance.Options.UseFont = true;
            this.rgPattern.Properties.Columns = 1;
            this.rgPattern.Size = new System.Drawing.Size(360, 160);
            this.rgPattern.TabIndex = 0;
            this.rgPattern.SelectedIndexChanged += new System.EventHandler(this.rgPattern_SelectedIndexChanged);
            // 
            // FmPattern
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.rgPattern);
            this.Name = "FmPattern";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "انتخاب الگوی فاکتور";
            this.Load += new System.EventHandler(this.FmPattern_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.rgPattern, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgPattern.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.RadioGroup rgPattern;
    }
}
