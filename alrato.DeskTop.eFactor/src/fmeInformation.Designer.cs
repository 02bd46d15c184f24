namespace alrato.DeskTop.eFactor
{
    partial class fmeInformation
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmeInformation));
            lblAddress = new DevExpress.XtraEditors.LabelControl();
            EditNameTrade = new DevExpress.XtraEditors.TextEdit();
            lblName = new DevExpress.XtraEditors.LabelControl();
            EditStatus = new DevExpress.XtraEditors.TextEdit();
            lblStatus = new DevExpress.XtraEditors.LabelControl();
            EditType = new DevExpress.XtraEditors.TextEdit();
            lblType = new DevExpress.XtraEditors.LabelControl();
            pnlCMD = new DevExpress.XtraEditors.PanelControl();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            EditPostalcode = new DevExpress.XtraEditors.TextEdit();
            lblPostCode = new DevExpress.XtraEditors.LabelControl();
            panelControl6 = new DevExpress.XtraEditors.PanelControl();
            EditAddress = new DevExpress.XtraEditors.MemoEdit();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panelSearch = new DevExpress.XtraEditors.PanelControl();
            btnSearch = new DevExpress.XtraEditors.SimpleButton();
            EditsCode = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(EditNameTrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlCMD)).BeginInit();
            pnlCMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditPostalcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl6)).BeginInit();
            panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelSearch)).BeginInit();
            panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EditsCode.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lblAddress
            // 
            lblAddress.Appearance.Options.UseTextOptions = true;
            lblAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
            lblAddress.Location = new System.Drawing.Point(0, 119);
            lblAddress.Name = "lblAddress";
            lblAddress.Padding = new System.Windows.Forms.Padding(3);
            lblAddress.Size = new System.Drawing.Size(75, 30);
            lblAddress.TabIndex = 60;
            lblAddress.Text = "آدرس مودی";
            // 
            // EditNameTrade
            // 
            EditNameTrade.Dock = System.Windows.Forms.DockStyle.Top;
            EditNameTrade.Location = new System.Drawing.Point(0, 60);
            EditNameTrade.Name = "EditNameTrade";
            EditNameTrade.Properties.AutoHeight = false;
            EditNameTrade.Properties.Name = "textEdit1";
            EditNameTrade.Properties.ReadOnly = true;
            EditNameTrade.Size = new System.Drawing.Size(590, 30);
            EditNameTrade.TabIndex = 63;
            EditNameTrade.ToolTip = "نام ثبتی مودی در سامانه";
            // 
            // lblName
            // 
            lblName.Appearance.Options.UseTextOptions = true;
            lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblName.Dock = System.Windows.Forms.DockStyle.Top;
            lblName.Location = new System.Drawing.Point(0, 59);
            lblName.Name = "lblName";
            lblName.Padding = new System.Windows.Forms.Padding(3);
            lblName.Size = new System.Drawing.Size(75, 30);
            lblName.TabIndex = 60;
            lblName.Text = "نام مودی";
            // 
            // EditStatus
            // 
            EditStatus.Dock = System.Windows.Forms.DockStyle.Top;
            EditStatus.Location = new System.Drawing.Point(0, 0);
            EditStatus.Name = "EditStatus";
            EditStatus.Properties.AutoHeight = false;
            EditStatus.Properties.Name = "textEdit1";
            EditStatus.Properties.ReadOnly = true;
            EditStatus.Size = new System.Drawing.Size(590, 30);
            EditStatus.TabIndex = 63;
            EditStatus.ToolTip = "آخرین وضعیت مودی";
            // 
            // lblStatus
            // 
            lblStatus.Appearance.Options.UseTextOptions = true;
            lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            lblStatus.Location = new System.Drawing.Point(0, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Padding = new System.Windows.Forms.Padding(3);
            lblStatus.Size = new System.Drawing.Size(75, 29);
            lblStatus.TabIndex = 60;
            lblStatus.Text = "وضعیت";
            // 
            // EditType
            // 
            EditType.Dock = System.Windows.Forms.DockStyle.Top;
            EditType.Location = new System.Drawing.Point(0, 30);
            EditType.Name = "EditType";
            EditType.Properties.AutoHeight = false;
            EditType.Properties.Name = "textEdit1";
            EditType.Properties.ReadOnly = true;
            EditType.Size = new System.Drawing.Size(590, 30);
            EditType.TabIndex = 63;
            EditType.ToolTip = "نتیجه استعلام";
            // 
            // lblType
            // 
            lblType.Appearance.Options.UseTextOptions = true;
            lblType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblType.Dock = System.Windows.Forms.DockStyle.Top;
            lblType.Location = new System.Drawing.Point(0, 29);
            lblType.Name = "lblType";
            lblType.Padding = new System.Windows.Forms.Padding(3);
            lblType.Size = new System.Drawing.Size(75, 30);
            lblType.TabIndex = 60;
            lblType.Text = "نتیجه";
            // 
            // pnlCMD
            // 
            pnlCMD.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlCMD.Controls.Add(btnClose);
            pnlCMD.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlCMD.Location = new System.Drawing.Point(0, 295);
            pnlCMD.Name = "pnlCMD";
            pnlCMD.Size = new System.Drawing.Size(665, 35);
            pnlCMD.TabIndex = 95;
            // 
            // btnClose
            // 
            btnClose.Appearance.Options.UseTextOptions = true;
            btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClose.ImageOptions.SvgImage");
            btnClose.Location = new System.Drawing.Point(0, 0);
            btnClose.Name = "btnClose";
            btnClose.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnClose.Size = new System.Drawing.Size(50, 35);
            btnClose.TabIndex = 16;
            btnClose.Click += btnClose_Click_1;
            // 
            // btnUpdate
            // 
            btnUpdate.Appearance.Options.UseTextOptions = true;
            btnUpdate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            btnUpdate.Enabled = false;
            btnUpdate.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnUpdate.ImageOptions.ImageToTextIndent = 0;
            btnUpdate.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnUpdate.ImageOptions.SvgImage");
            btnUpdate.Location = new System.Drawing.Point(2, 2);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnUpdate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btnUpdate.Size = new System.Drawing.Size(316, 31);
            btnUpdate.TabIndex = 15;
            btnUpdate.Text = "بروزرسانی اطلاعات مشتری";
            btnUpdate.ToolTip = "اعمال بروزرسانی بر روی اطلاعات پایه";
            btnUpdate.Visible = false;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // EditPostalcode
            // 
            EditPostalcode.Dock = System.Windows.Forms.DockStyle.Top;
            EditPostalcode.Location = new System.Drawing.Point(0, 90);
            EditPostalcode.Name = "EditPostalcode";
            EditPostalcode.Properties.AutoHeight = false;
            EditPostalcode.Properties.Name = "textEdit1";
            EditPostalcode.Properties.ReadOnly = true;
            EditPostalcode.Size = new System.Drawing.Size(590, 30);
            EditPostalcode.TabIndex = 63;
            EditPostalcode.ToolTip = "کد پستی مودی در سامانه";
            // 
            // lblPostCode
            // 
            lblPostCode.Appearance.Options.UseTextOptions = true;
            lblPostCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblPostCode.Dock = System.Windows.Forms.DockStyle.Top;
            lblPostCode.Location = new System.Drawing.Point(0, 89);
            lblPostCode.Name = "lblPostCode";
            lblPostCode.Padding = new System.Windows.Forms.Padding(3);
            lblPostCode.Size = new System.Drawing.Size(75, 30);
            lblPostCode.TabIndex = 60;
            lblPostCode.Text = "کد پستی";
            // 
            // panelControl6
            // 
            panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl6.Controls.Add(EditAddress);
            panelControl6.Controls.Add(EditPostalcode);
            panelControl6.Controls.Add(EditNameTrade);
            panelControl6.Controls.Add(EditType);
            panelControl6.Controls.Add(EditStatus);
            panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl6.Location = new System.Drawing.Point(75, 35);
            panelControl6.Name = "panelControl6";
            panelControl6.Size = new System.Drawing.Size(590, 260);
            panelControl6.TabIndex = 96;
            // 
            // EditAddress
            // 
            EditAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            EditAddress.Location = new System.Drawing.Point(0, 120);
            EditAddress.Name = "EditAddress";
            EditAddress.Properties.AdvancedModeOptions.Label = "آدرس :";
            EditAddress.Properties.Name = "textEdit1";
            EditAddress.Properties.ReadOnly = true;
            EditAddress.Size = new System.Drawing.Size(590, 140);
            EditAddress.TabIndex = 63;
            EditAddress.ToolTip = "آدرس مودی در سامانه";
            EditAddress.EditValueChanged += EditAddress_EditValueChanged;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(lblAddress);
            panelControl1.Controls.Add(lblPostCode);
            panelControl1.Controls.Add(lblName);
            panelControl1.Controls.Add(lblType);
            panelControl1.Controls.Add(lblStatus);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl1.Location = new System.Drawing.Point(0, 35);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(75, 260);
            panelControl1.TabIndex = 97;
            panelControl1.Paint += panelControl1_Paint;
            // 
            // panelSearch
            // 
            panelSearch.Controls.Add(btnUpdate);
            panelSearch.Controls.Add(btnSearch);
            panelSearch.Controls.Add(EditsCode);
            panelSearch.Controls.Add(labelControl1);
            panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            panelSearch.Location = new System.Drawing.Point(0, 0);
            panelSearch.Name = "panelSearch";
            panelSearch.Size = new System.Drawing.Size(665, 35);
            panelSearch.TabIndex = 100;
            // 
            // btnSearch
            // 
            btnSearch.Appearance.Options.UseTextOptions = true;
            btnSearch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            btnSearch.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnSearch.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSearch.ImageOptions.SvgImage");
            btnSearch.Location = new System.Drawing.Point(318, 2);
            btnSearch.Name = "btnSearch";
            btnSearch.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnSearch.Size = new System.Drawing.Size(150, 31);
            btnSearch.TabIndex = 66;
            btnSearch.Text = "استعلام آنلاین مجدد";
            btnSearch.ToolTip = "استعلام مجدد شناسه مودی";
            btnSearch.Click += btnSearch_Click;
            // 
            // EditsCode
            // 
            EditsCode.Dock = System.Windows.Forms.DockStyle.Right;
            EditsCode.Location = new System.Drawing.Point(468, 2);
            EditsCode.Name = "EditsCode";
            EditsCode.Properties.Appearance.Options.UseTextOptions = true;
            EditsCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EditsCode.Properties.AutoHeight = false;
            EditsCode.Properties.Name = "textEdit1";
            EditsCode.Size = new System.Drawing.Size(120, 31);
            EditsCode.TabIndex = 64;
            EditsCode.ToolTip = "حقوقی: شناسه ملی  / حقیقی: کد اقتصادی 14 رقمی";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            labelControl1.Location = new System.Drawing.Point(588, 2);
            labelControl1.Name = "labelControl1";
            labelControl1.Padding = new System.Windows.Forms.Padding(3);
            labelControl1.Size = new System.Drawing.Size(75, 31);
            labelControl1.TabIndex = 61;
            labelControl1.Text = "شناسه مودی";
            labelControl1.ToolTip = "حقوقی: شناسه ملی  / حقیقی: کد اقتصادی 14 رقمی";
            // 
            // fmeInformation
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(665, 330);
            Controls.Add(panelControl6);
            Controls.Add(panelControl1);
            Controls.Add(pnlCMD);
            Controls.Add(panelSearch);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "fmeInformation";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "استعلام آنلاین از سامانه مودیان مالیاتی";
            Load += fmeInformation_Load;
            KeyDown += fmeInformation_KeyDown;
            ((System.ComponentModel.ISupportInitialize)(EditNameTrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EditStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlCMD)).EndInit();
            pnlCMD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(EditPostalcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl6)).EndInit();
            panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(EditAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelSearch)).EndInit();
            panelSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(EditsCode.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit EditNameTrade;
        private DevExpress.XtraEditors.TextEdit EditStatus;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.TextEdit EditType;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.PanelControl pnlCMD;
        private DevExpress.XtraEditors.TextEdit EditPostalcode;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.MemoEdit EditAddress;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.PanelControl panelSearch;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.TextEdit EditsCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
