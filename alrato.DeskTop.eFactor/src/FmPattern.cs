using alrato.DeskTop.eFactor.BaseForm;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Picks one of the company's allowed sale patterns (dtPatternsCompany) for a new invoice;
    /// Sn is the chosen pattern's iPattern, which the callers hand to fmFactorUpdate.
    /// </summary>
    public partial class FmPattern : FmDataUpdate
    {
        public new byte Sn { get; private set; }

        public FmPattern()
        {
            InitializeComponent();
        }

        private void FmPattern_Load(object sender, EventArgs e)
        {
            foreach (DataRow dr in cVariable.dsBaseData.dtPatternsCompany.Rows)
                rgPattern.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(dr["iPattern"], dr["sName"].ToString()));
            rgPattern.SelectedIndex = 0;
        }

        private void rgPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = rgPattern.SelectedIndex >= 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Sn = (byte)rgPattern.EditValue;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
