using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Picks the company to work in from those the user may open, loaded into dsBaseData.dtCompany.
    /// With a single company it is chosen at once and the form need not be shown (bShow false);
    /// IDCompany stays -1 until a company is chosen.
    /// </summary>
    public partial class fmCompany : FmData
    {
        cCompany obData;
        public bool bShow { get; private set; }
        public short IDCompany { get; private set; } = -1;

        public fmCompany(short SnUser)
        {
            InitializeComponent();
            obData = new cCompany();
            obData.GetData(cVariable.dsBaseData.dtCompany, SnUser);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
            else if (cVariable.dsBaseData.dtCompany.Rows.Count == 0)
                cDevMessageBox.Show(1, 0, "شرکتی برای این کاربر تعریف نشده است");
            bShow = cVariable.dsBaseData.dtCompany.Rows.Count > 1;
            if (cVariable.dsBaseData.dtCompany.Rows.Count == 1)
                IDCompany = cVariable.dsBaseData.dtCompany.First().Sn;
        }

        private void fmCompany_Load(object sender, EventArgs e)
        {
            bs.DataSource = cVariable.dsBaseData;
            // On a change of company the current one is preselected.
            LocatRecord(alrato.Global.cVariable.IDCompany);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            IDCompany = (short)((DataRowView)bs.Current)["Sn"];
            DialogResult = DialogResult.OK;
        }

        private void GridViewData_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(sender, e);
        }
    }
}
