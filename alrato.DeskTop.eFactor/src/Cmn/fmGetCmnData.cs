using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alrato.DeskTop.Cmn
{
    /// <summary>
    /// Asks for the date and number of a new invoice (copy, cancellation): iBitSettingForm 1 shows
    /// the date, 2 the number, 4 the last number and date in use. btnSave_Click is the caller's
    /// handler; its sender's panel sits on this form, which it reads by the edits' names.
    /// </summary>
    public class fmGetCmnData : XtraForm
    {
        public byte iBitSettingForm = 0;
        public byte iBitSettingDate = 0;
        public string DateCaption = string.Empty;
        public string sDate = string.Empty;
        public string sNumberMax = string.Empty;
        public string sDateMax = string.Empty;
        public EventHandler btnSave_Click;

        private readonly LabelControl labelDate = new LabelControl { Location = new Point(300, 16), AutoSize = true };
        private readonly TextEdit EditDateMin = new TextEdit { Name = "EditDateMin", Location = new Point(150, 12), Size = new Size(140, 20) };
        private readonly LabelControl labelNumber = new LabelControl { Text = "شماره :", Location = new Point(300, 46), AutoSize = true };
        private readonly TextEdit EditNumber = new TextEdit { Name = "EditNumber", Location = new Point(150, 42), Size = new Size(140, 20) };
        private readonly LabelControl labelMax = new LabelControl { Name = "labelMax", Location = new Point(20, 76), AutoSize = true };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        private readonly SimpleButton btnSave = new SimpleButton { Name = "btnSave", Text = "ثبت", Location = new Point(230, 8), Size = new Size(90, 24) };
        private readonly SimpleButton btnClose = new SimpleButton { Name = "btnClose", Text = "انصراف", Location = new Point(130, 8), Size = new Size(90, 24), DialogResult = DialogResult.Cancel };

        public fmGetCmnData()
        {
            Text = "اطلاعات فاکتور";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(400, 150);
            panelButtons.Controls.AddRange(new Control[] { btnSave, btnClose });
            Controls.AddRange(new Control[] { labelDate, EditDateMin, labelNumber, EditNumber, labelMax, panelButtons });
            CancelButton = btnClose;
            btnSave.Click += (s, e) => btnSave_Click?.Invoke(s, e);
            EditDateMin.Leave += (s, e) => alrato.DeskTop.Global.cFunctions.ChecksDate(EditDateMin, EditDateMin.Text, 5);
            Load += fmGetCmnData_Load;
        }

        private void fmGetCmnData_Load(object sender, EventArgs e)
        {
            labelDate.Text = DateCaption;
            EditDateMin.Text = sDate;
            labelDate.Visible = EditDateMin.Visible = (iBitSettingForm & 1) == 1;
            labelNumber.Visible = EditNumber.Visible = (iBitSettingForm & 2) == 2;
            labelMax.Visible = (iBitSettingForm & 4) == 4;
            labelMax.Text = "آخرین شماره : " + sNumberMax + "   آخرین تاریخ : " + alrato.Global.cFunctions.ConvertiDateTosDate(sDateMax, false);
        }
    }
}
