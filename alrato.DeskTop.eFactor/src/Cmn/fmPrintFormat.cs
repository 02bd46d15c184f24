using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alrato.DeskTop.Cmn
{
    /// <summary>
    /// Picks a print format of kind iType (dsCmnData.dtPrintFormat). Sn starts as the kind's
    /// default format (0 when it has none); OK sets it to the one chosen.
    /// </summary>
    public class fmPrintFormat : XtraForm
    {
        private readonly DataView dv;
        private readonly ListBox listFormats = new ListBox { Name = "listFormats", Dock = DockStyle.Fill, DisplayMember = "sName", ValueMember = "Sn" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        private readonly SimpleButton btnOk = new SimpleButton { Name = "btnOk", Text = "تایید", Location = new Point(190, 8), Size = new Size(90, 24), DialogResult = DialogResult.OK };
        private readonly SimpleButton btnClose = new SimpleButton { Name = "btnClose", Text = "انصراف", Location = new Point(90, 8), Size = new Size(90, 24), DialogResult = DialogResult.Cancel };

        public short Sn { get; private set; }

        public fmPrintFormat(short iType, short SnDefault)
        {
            Text = "فرمت چاپ";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 220);
            dv = new DataView(cVariable.dsCmnData.dtPrintFormat, "iType=" + iType.ToString(), "Sn", DataViewRowState.CurrentRows);
            DataRowView drDefault = dv.Cast<DataRowView>().FirstOrDefault(r => SnDefault != 0 ? (short)r["Sn"] == SnDefault : (bool)r["bDefault"]);
            Sn = drDefault == null ? (short)0 : (short)drDefault["Sn"];
            panelButtons.Controls.AddRange(new Control[] { btnOk, btnClose });
            Controls.AddRange(new Control[] { listFormats, panelButtons });
            AcceptButton = btnOk;
            CancelButton = btnClose;
            listFormats.DataSource = dv;
            Load += (s, e) => { if (Sn != 0) listFormats.SelectedValue = Sn; };
            btnOk.Click += (s, e) => Sn = listFormats.SelectedValue == null ? (short)0 : Convert.ToInt16(listFormats.SelectedValue);
        }
    }
}
