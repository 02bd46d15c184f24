using alrato.DeskTop.eFactor.BaseForm;
using System;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Reconciliation report: the company's invoices whose data disagree (cContradiction). The
    /// procedure takes no date range, so the base form's range is hidden.
    /// </summary>
    public partial class fmContradiction : FmReportBaseSimple
    {
        cContradiction obData = new cContradiction();
        DataTable dt = new DataTable();

        public fmContradiction()
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
        }

        private void fmContradiction_Load(object sender, EventArgs e)
        {
            bs.DataSource = dt;
            btnRefresh_Click(btnRefresh, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");
            obData.FillData(dt);
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }
    }
}
