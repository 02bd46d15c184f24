/*
 * Edits one record through a cEntityUnits object: a code and a name typed into two text boxes. On
 * load, when TypeCall is 2, both boxes are filled from the dtTarget row whose Sn matches. Save
 * stays disabled until both boxes hold non-blank text. Saving sends TypeCall, Sn, the parsed code
 * and the trimmed name to UpdateData, then closes with OK unless the user cancels an error dialog.
 */
#pragma warning disable IDE1006, CS8618, CS8602, CS8604, CS8605, CS8625

namespace alrato.DeskTop.eFactor
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using alrato.DeskTop.Cmn;
    using alrato.DeskTop.DataLayer;
    using alrato.DeskTop.Global;
    using alrato.DeskTop.eFactor.BaseForm;

    public class fmEntityUnitUpdate : FmDataUpdate
    {

        private cEntityUnits obData;
        private LabelControl labelControl1;
        private TextEdit textBoxCode;
        private TextEdit textBoxsName;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private System.ComponentModel.IContainer components = null;

        public fmEntityUnitUpdate(cEntityUnits oData)
        {
            InitializeComponent();
            obData = oData;
        }

        /// <summary>
        /// Whitespace-only text counts as empty, so "  " in either box keeps Save disabled.
        /// </summary>
        private void SetBtn() { btnSave.Enabled = textBoxCode.Text.ToString().Trim() != String.Empty && textBoxsName.Text.ToString().Trim() != String.Empty; }

        private void fmEntityUnitUpdate_Load(object sender, EventArgs e)
        {
            if (TypeCall == 2)
            {
                // With Sn 15 the filter is "Sn=15"; if no row matches, both boxes stay empty.
                var row = obData.dtTarget.Select("Sn=" + Sn.ToString()).FirstOrDefault();
                if (row != null)
                {
                    textBoxCode.Text = row["iCode"].ToString();
                    textBoxsName.Text = row["sName"].ToString();
                }
            }
            SetBtn();
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }

        private void fmEntityUnitUpdate_KeyDown(object sender, KeyEventArgs e) { }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Non-numeric text such as "A1" fails the parse and sends a code of 0.
            int.TryParse(textBoxCode.Text, out int iCode);

            obData.UpdateData(TypeCall, Sn, iCode, textBoxsName.Text.Trim());
            // Only Cancel on the error dialog keeps the form open and moves focus to the control
            // named by obData.ActiveControl; any other answer falls through and closes with OK.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = Controls[obData.ActiveControl];
                    return;
                }
            // Sn takes the key that obData reports after the update.
            Sn = obData.Sn;
            DialogResult = DialogResult.OK;
        }

        private void textBoxCode_TextChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmEntityUnitUpdate));
            labelControl1 = new LabelControl();
            textBoxCode = new TextEdit();
            textBoxsName = new TextEdit();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsName.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Location = new Point(0, 107);
            panelControl1.Margin = new Padding(4, 3, 4, 3);
            panelControl1.Size = new Size(426, 43);
            // 
            // btnSave
            // 
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Appearance.Options.UseTextOptions = true;
            btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnSave.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSave.ImageOptions.SvgImage");
            btnSave.Location = new Point(60, 2);
            btnSave.Margin = new Padding(4, 3, 4, 3);
            btnSave.Size = new Size(364, 39);
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Appearance.Options.UseFont = true;
            btnClose.Appearance.Options.UseTextOptions = true;
            btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnClose.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClose.ImageOptions.SvgImage");
            btnClose.Margin = new Padding(4, 3, 4, 3);
            btnClose.Size = new Size(58, 39);
            // 
            // labelControl1
            // 
            labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl1.Location = new Point(293, 26);
            labelControl1.Margin = new Padding(2);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(69, 26);
            labelControl1.TabIndex = 16;
            labelControl1.Text = "کد در سامانه :";
            // 
            // textBoxCode
            // 
            textBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxCode.Location = new Point(47, 24);
            textBoxCode.Margin = new Padding(2);
            textBoxCode.Name = "textBoxCode";
            textBoxCode.Properties.AutoHeight = false;
            textBoxCode.RightToLeft = RightToLeft.Yes;
            textBoxCode.Size = new Size(240, 30);
            textBoxCode.TabIndex = 0;
            textBoxCode.TextChanged += new EventHandler(textBoxCode_TextChanged);
            // 
            // textBoxsName
            // 
            textBoxsName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxsName.Location = new Point(48, 62);
            textBoxsName.Margin = new Padding(2);
            textBoxsName.Name = "textBoxsName";
            textBoxsName.Properties.AutoHeight = false;
            textBoxsName.RightToLeft = RightToLeft.Yes;
            textBoxsName.Size = new Size(239, 30);
            textBoxsName.TabIndex = 1;
            textBoxsName.TextChanged += new EventHandler(textBoxName_TextChanged);
            // 
            // labelControl2
            // 
            labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelControl2.Location = new Point(292, 70);
            labelControl2.Margin = new Padding(2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(104, 13);
            labelControl2.TabIndex = 18;
            labelControl2.Text = "عنوان واحد در سامانه :";
            // 
            // labelControl3
            // 
            labelControl3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelControl3.Location = new Point(28, 31);
            labelControl3.Margin = new Padding(2);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(6, 13);
            labelControl3.TabIndex = 20;
            labelControl3.Text = "*";
            // 
            // labelControl4
            // 
            labelControl4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelControl4.Location = new Point(29, 70);
            labelControl4.Margin = new Padding(2);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(6, 13);
            labelControl4.TabIndex = 21;
            labelControl4.Text = "*";
            // 
            // fmEntityUnitUpdate
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(426, 150);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(textBoxsName);
            Controls.Add(labelControl1);
            Controls.Add(textBoxCode);
            Margin = new Padding(2);
            MaximizeBox = false;
            Name = "fmEntityUnitUpdate";
            Text = "واحد کالا";
            Load += new EventHandler(fmEntityUnitUpdate_Load);
            KeyDown += new KeyEventHandler(fmEntityUnitUpdate_KeyDown);
            Controls.SetChildIndex(textBoxCode, 0);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(textBoxsName, 0);
            Controls.SetChildIndex(labelControl2, 0);
            Controls.SetChildIndex(labelControl3, 0);
            Controls.SetChildIndex(labelControl4, 0);
            Controls.SetChildIndex(panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textBoxCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsName.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
