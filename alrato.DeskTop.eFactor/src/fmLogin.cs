/*
 * A WinForms login dialog that checks a user's name and password through cLogin and closes with OK
 * when the login completes. The constructor sets the caption. Load reads Settings.ini to choose
 * between a user list loaded from the database and a typed name, and may restore the last typed
 * name. The input button validates the fields, encrypts the password, calls PassConvert and then
 * GetData on obData, and shows any error. The visibility of DBUser is the shared switch that every
 * later step checks to decide where the user key comes from.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using alrato.DeskTop.DataLayer;
using alrato.DeskTop.Global;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    public class fmLogin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Public, so it stays reachable after the dialog closes. btnInput_Click fills it through
        /// PassConvert and GetData and reads its error fields and iBitUser.
        /// </summary>
        public cLogin obData;
        /// <summary>
        /// Backs the DBUser list as its DataSource, so it lives as long as the form. It is filled
        /// only in list mode.
        /// </summary>
        DataTable dt;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.TextEdit textBoxUserPassword;
        private DevExpress.XtraEditors.TextEdit textBoxUserName;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnInput;
        private DevExpress.XtraEditors.LabelControl labelFooter;
        /// <summary>
        /// In the designer it sits almost exactly over textBoxUserName, which is why Load shows
        /// only one of the two.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit DBUser;
        private System.ComponentModel.IContainer components = null;

        public fmLogin()
        {
            // Must run first, because the lines below write to labelHeader, which it creates.
            InitializeComponent();

            obData = new cLogin();
            if (cVariable.bForTaltevex)
            {
                // In this mode the version is appended to this caption instead of the designer
                // title.
                this.Text = " نگارش برنامه  : ";
                labelHeader.Text = string.Empty;
            }
            // In normal mode the version is appended to the designer title, which ends with the
            // word for version.
            this.Text += alrato.Global.cVariable.sVersion;
        }
        private void fmLogin_Load(object sender, EventArgs e)
        {

            // The header text is empty only when the constructor cleared it. The form then shrinks
            // by both label heights, so the footer is hidden as well.
            if (labelHeader.Text == string.Empty)
            {
                labelHeader.Visible = false;
                labelFooter.Visible = false;
                this.Height -= labelHeader.Height;
                this.Height -= labelFooter.Height;
            }
            
            // Settings.ini is read from a Files folder under the application's startup folder.
            alrato.DeskTop.Global.clIniFile obIniFile = new alrato.DeskTop.Global.clIniFile(Application.StartupPath.ToString() + "\\Files\\Settings.ini");
            // The mere presence of the key turns on list mode, whatever its value. The list and
            // the typed-name box are never shown together.
            DBUser.Visible = obIniFile.KeyExists("SelectUserFromDBLookUp", "App");
            textBoxUserName.Visible = !DBUser.Visible;

            if (DBUser.Visible)
            {
                 dt = new DataTable();
                // The Users table is loaded into dt; the list shows its sName column.
                alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("Users", dt, false);
                DBUser.Properties.DataSource = dt;
                DBUser.Properties.DisplayMember = "sName";
                // EditValue holds the Sn column, and that value identifies the user at login.
                DBUser.Properties.ValueMember = "Sn";
                this.ActiveControl = DBUser;
            }

            /// اگر قبلا کاربر یا فرمی لاگین شده باشد
            if (obIniFile.KeyExists("LastUserLogin", "App") && textBoxUserName.Visible)
            {
                // If the stored name cannot be read, the box is left empty.
                try
                {
                    textBoxUserName.Text = Convert.ToString(obIniFile.Read("LastUserLogin", "App"));
                }
                catch (Exception)
                {
                }
            }
            // In list mode focus was already set to DBUser above.
            if (textBoxUserName.Visible)
                this.ActiveControl = textBoxUserName;
        }
        /// <summary>
        /// The title bar is drawn by CustomFormPainter with centre alignment instead of the default
        /// painter.
        /// </summary>
        protected override DevExpress.Skins.XtraForm.FormPainter CreateFormBorderPainter()
        {
            return new alrato.DeskTop.Global.CustomFormPainter(this, LookAndFeel, DevExpress.Utils.HorzAlignment.Center);
        }
        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control handles them.
        /// </summary>
        private void fmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        // This behaves like the close button: the dialog ends with Cancel.
                        btnClose_Click(this.btnClose, null);
                        break;
                    }
                // Enter moves focus to the next tab stop, wrapping at the end.
                case Keys.Enter:
                    { this.SelectNextControl(this.ActiveControl, true, true, true, true); break; }

            }
        }
        private void btnInput_Click(object sender, EventArgs e)
        {
            /// ولیدیشن ورودی های صفحه
            if (DBUser.Visible && DBUser.GetSelectedDataRow() == null)
            {
                cDevMessageBox.Show(1, 0, "کاربر را انتخاب نمایید");
                this.ActiveControl = DBUser;
                return;
            }
            // Blank or whitespace-only input is rejected. The password is still encrypted
            // untrimmed, so surrounding spaces count toward it.
            if (((textBoxUserName.Visible && textBoxUserName.Text.Trim() == string.Empty) || (textBoxUserPassword.Text.Trim() == string.Empty)))
            {
                // The name check wins over the password check. If both are blank in typed mode,
                // the name message is shown and focus goes to the name box.
                cDevMessageBox.Show(1, 0, ((textBoxUserName.Text.Trim() == string.Empty && textBoxUserName.Visible) ? "نام کاربری را وارد نمایید" : " گذرواژه را وارد نمایید"));
                this.ActiveControl = (textBoxUserName.Text.Trim() == string.Empty && textBoxUserName.Visible) ? textBoxUserName : textBoxUserPassword;
                return;
            }

            // The same raw password is encrypted in both the new and the old scheme.
            string sPass = alrato.Global.cFunctions.EncryptString(textBoxUserPassword.Text), oldPass = alrato.Global.cFunctions.EncryptStringOld(textBoxUserPassword.Text);
            // This runs before GetData so that a user stored with the old-style encrypted password
            // is handed both forms and can be checked against the new form. The user key is the
            // list's Sn value in list mode and the typed name otherwise.
            this.obData.PassConvert(DBUser.Visible ? DBUser.EditValue.ToString() : textBoxUserName.Text, oldPass, sPass);
            // The splash is closed on both the exception path and the normal path before any
            // message box appears.
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال ورود به سیستم");
            // The login mode byte has bit 0 copied from bit 0 of iBitSettingApp and bit 1 set when
            // the user is picked from the list. For example, iBitSettingApp = 5 with the list
            // shown gives (5 & 1) + 2 = 3, and iBitSettingApp = 4 with a typed name gives 0.
            try
            {
                /// تعیین نوع ورود است
                this.obData.GetData((DBUser.Visible ? DBUser.EditValue.ToString() : textBoxUserName.Text), sPass,
                    (byte)((alrato.Global.cVariable.iBitSettingApp & 1/* بیت صفرم*/) + (DBUser.Visible ? 2/*بیت اول*/ : 0)));
            }
            catch (Exception ex)
            {
                // A thrown exception always keeps the form open, unlike an error number reported
                // through obData.
                alrato.DeskTop.Global.cFunctions.devSplashClose();
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "خطا در ورود به سیستم", ex.Message);
                return;
            }
            alrato.DeskTop.Global.cFunctions.devSplashClose();
            // Only Cancel on the error dialog keeps the form open. Any other answer falls through
            // and the login completes with OK.
            if (this.obData.ErrorNumber != 0)
                if (alrato.DeskTop.Global.cDevMessageBox.Show(0, this.obData.ErrorNumber, this.obData.ErrorMessage, this.obData.ErrorMessageBase, "خطا") == DialogResult.Cancel)
                {
                    // Focus moves to the control that cLogin names, searched in nested containers
                    // too. If no control has that name, focus is cleared.
                    if (this.obData.ActiveControl != string.Empty)
                        this.ActiveControl = this.Controls.Find(this.obData.ActiveControl, true).Count() != 0 ? this.Controls.Find(this.obData.ActiveControl, true).First() : null;
                    return;
                }
            // Setting DialogResult on a modal form closes it, so this also ends the dialog when
            // the user did not cancel the error dialog.
            this.DialogResult = DialogResult.OK;
            // The username is remembered only when bit 0 of iBitUser is clear and the name was
            // typed, not picked from the list.
            if ((this.obData.iBitUser & 1) == 0 /*بیت صفرم یوزر*/ && textBoxUserName.Visible)
                alrato.DeskTop.Global.cFunctions.SaveInSettingIni("App", "LastUserLogin", textBoxUserName.Text);


        }
        /// <summary>
        /// The designer also makes this button the form's CancelButton, so it is reached from
        /// Escape in two ways.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tab order runs DBUser, password, input, close, then the name box at 18.
        /// Enter in fmLogin_KeyDown follows this order among the visible controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmLogin));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.DBUser = new DevExpress.XtraEditors.LookUpEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxUserPassword = new DevExpress.XtraEditors.TextEdit();
            this.textBoxUserName = new DevExpress.XtraEditors.TextEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnInput = new DevExpress.XtraEditors.SimpleButton();
            this.labelHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelFooter = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.DBUser);
            this.panelControl2.Controls.Add(this.pictureBox1);
            this.panelControl2.Controls.Add(this.textBoxUserPassword);
            this.panelControl2.Controls.Add(this.textBoxUserName);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnInput);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 26);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(524, 157);
            this.panelControl2.TabIndex = 0;
            // 
            // DBUser
            // 
            this.DBUser.EditValue = "همه\t";
            this.DBUser.Location = new System.Drawing.Point(172, 19);
            this.DBUser.Name = "DBUser";
            this.DBUser.Properties.Appearance.Options.UseFont = true;
            this.DBUser.Properties.AutoHeight = false;
            this.DBUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DBUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "نام کاربری", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.DBUser.Properties.NullText = "";
            this.DBUser.Properties.PopupSizeable = false;
            this.DBUser.Size = new System.Drawing.Size(336, 29);
            this.DBUser.TabIndex = 0;
            this.DBUser.ToolTip = "نام کاربری";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(165, 153);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxUserPassword
            // 
            this.textBoxUserPassword.Location = new System.Drawing.Point(172, 53);
            this.textBoxUserPassword.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxUserPassword.Name = "textBoxUserPassword";
            this.textBoxUserPassword.Properties.AutoHeight = false;
            this.textBoxUserPassword.Properties.NullText = "گذرواژه";
            this.textBoxUserPassword.Properties.NullValuePrompt = " گذرواژه را وارد نمایید";
            this.textBoxUserPassword.Properties.PasswordChar = '*';
            this.textBoxUserPassword.Size = new System.Drawing.Size(339, 30);
            this.textBoxUserPassword.TabIndex = 1;
            this.textBoxUserPassword.ToolTip = "گذرواژه";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(172, 17);
            this.textBoxUserName.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Properties.AutoHeight = false;
            this.textBoxUserName.Properties.NullText = "نام کاربری";
            this.textBoxUserName.Properties.NullValuePrompt = "نام کاربری را وارد نمایید";
            this.textBoxUserName.Size = new System.Drawing.Size(339, 30);
            this.textBoxUserName.TabIndex = 18;
            this.textBoxUserName.ToolTip = "نام کاربری";
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
            this.btnClose.Location = new System.Drawing.Point(172, 101);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 44);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "خروج";
            this.btnClose.ToolTipTitle = "خروج از برنامه";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInput
            // 
            this.btnInput.Appearance.Options.UseBackColor = true;
            this.btnInput.Appearance.Options.UseBorderColor = true;
            this.btnInput.Appearance.Options.UseForeColor = true;
            this.btnInput.Appearance.Options.UseTextOptions = true;
            this.btnInput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnInput.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnInput.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnInput.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInput.ImageOptions.SvgImage")));
            this.btnInput.Location = new System.Drawing.Point(263, 101);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(235, 44);
            this.btnInput.TabIndex = 2;
            this.btnInput.Text = "ورود";
            this.btnInput.ToolTipTitle = "ورود به برنامه";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // labelHeader
            // 
            this.labelHeader.Appearance.Options.UseFont = true;
            this.labelHeader.Appearance.Options.UseTextOptions = true;
            this.labelHeader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Margin = new System.Windows.Forms.Padding(2);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(524, 26);
            this.labelHeader.TabIndex = 8;
            this.labelHeader.Text = "در حفظ و نگهداری گذرواژه کوشا باشید. استفاده غیر مجاز شامل قوانین کشوری می باشد";
            // 
            // labelFooter
            // 
            this.labelFooter.Appearance.Options.UseFont = true;
            this.labelFooter.Appearance.Options.UseTextOptions = true;
            this.labelFooter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelFooter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelFooter.Location = new System.Drawing.Point(0, 187);
            this.labelFooter.Margin = new System.Windows.Forms.Padding(2);
            this.labelFooter.Name = "labelFooter";
            this.labelFooter.Size = new System.Drawing.Size(524, 31);
            this.labelFooter.TabIndex = 12;
            this.labelFooter.Text = "شرکت نرم افزاری نمونه پردازان - صورتحساب الکترونیک کنار";
            // 
            // fmLogin
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(524, 218);
            this.Controls.Add(this.labelFooter);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.labelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmLogin";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صفحه نخست :: صورتحساب الکترونیک سامانه مودیان ( کنار ) - نگارش";
            this.Load += new System.EventHandler(this.fmLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmLogin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DBUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
