namespace alrato.DeskTop.eFactor
{
    partial class fmUsersChangePassword
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelPW;
        private DevExpress.XtraEditors.LabelControl labelPWNew;
        private DevExpress.XtraEditors.LabelControl labelPWNewRepeat;
        private DevExpress.XtraEditors.TextEdit textBoxPW;
        private DevExpress.XtraEditors.TextEdit textBoxPWNew;
        private DevExpress.XtraEditors.TextEdit textBoxPWNewRepeat;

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
            this.labelPW = new DevExpress.XtraEditors.LabelControl();
            this.labelPWNew = new DevExpress.XtraEditors.LabelControl();
            this.labelPWNewRepeat = new DevExpress.XtraEditors.LabelControl();
            this.textBoxPW = new DevExpress.XtraEditors.TextEdit();
            this.textBoxPWNew = new DevExpress.XtraEditors.TextEdit();
            this.textBoxPWNewRepeat = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPWNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPWNewRepeat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 132);
            this.panelControl1.Size = new System.Drawing.Size(380, 38);
            // 
            // btnSave
            // 
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelPW
            // 
            this.labelPW.Location = new System.Drawing.Point(250, 20);
            this.labelPW.Name = "labelPW";
            this.labelPW.Text = "گذرواژه فعلی :";
            // 
            // textBoxPW
            // 
            this.textBoxPW.Location = new System.Drawing.Point(20, 16);
            this.textBoxPW.Name = "textBoxPW";
            this.textBoxPW.Properties.PasswordChar = '*';
            this.textBoxPW.Size = new System.Drawing.Size(220, 24);
            this.textBoxPW.TabIndex = 0;
            // 
            // labelPWNew
            // 
            this.labelPWNew.Location = new System.Drawing.Point(250, 56);
            this.labelPWNew.Name = "labelPWNew";
            this.labelPWNew.Text = "گذرواژه جدید :";
            // 
            // textBoxPWNew
            // 
            this.textBoxPWNew.Location = new System.Drawing.Point(20, 52);
            this.textBoxPWNew.Name = "textBoxPWNew";
            this.textBoxPWNew.Properties.PasswordChar = '*';
            this.textBoxPWNew.Size = new System.Drawing.Size(220, 24);
            this.textBoxPWNew.TabIndex = 1;
            this.textBoxPWNew.TextChanged += new System.EventHandler(this.textBoxPWNew_TextChanged);
            // 
            // labelPWNewRepeat
            // 
            this.labelPWNewRepeat.Location = new System.Drawing.Point(250, 92);
            this.labelPWNewRepeat.Name = "labelPWNewRepeat";
            this.labelPWNewRepeat.Text = "تکرار گذرواژه جدید :";
            // 
            // textBoxPWNewRepeat
            // 
            this.textBoxPWNewRepeat.Location = new System.Drawing.Point(20, 88);
            this.textBoxPWNewRepeat.Name = "textBoxPWNewRepeat";
            this.textBoxPWNewRepeat.Properties.PasswordChar = '*';
            this.textBoxPWNewRepeat.Size = new System.Drawing.Size(220, 24);
            this.textBoxPWNewRepeat.TabIndex = 2;
            this.textBoxPWNewRepeat.TextChanged += new System.EventHandler(this.textBoxPWNew_TextChanged);
            // 
            // fmUsersChangePassword
            // 
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.labelPW);
            this.Controls.Add(this.textBoxPW);
            this.Controls.Add(this.labelPWNew);
            this.Controls.Add(this.textBoxPWNew);
            this.Controls.Add(this.labelPWNewRepeat);
            this.Controls.Add(this.textBoxPWNewRepeat);
            this.Name = "fmUsersChangePassword";
            this.Text = "تغییر گذرواژه";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPWNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPWNewRepeat.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
