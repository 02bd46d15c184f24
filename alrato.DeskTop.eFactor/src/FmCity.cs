/*
 * City list form that shows the shared cities table in the grid through the binding source bs and
 * filters its rows with two check boxes. Depending on the user's permission bits, it also lets the
 * user add, edit or delete a city through FmCityUpdate and the cCity object, and replace one city
 * with another chosen in a lookup. The constructor points obData at the same shared table that
 * Load binds to the grid. Setting TypeCallForm to 1 before the form loads makes Load reload the
 * data and switch on the missing-code filter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using alrato.DeskTop.DataLayer;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using alrato.DeskTop.WindowsControls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public partial class FmCity : FmData
    {
        /// <summary>
        /// Its dtTarget is the shared cities table, so its updates act on the same rows the grid
        /// shows.
        /// </summary>
        cCity obData;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private CheckEdit cBoxNotCode;
        private CheckEdit cBoxNotPro;
        private DevExpress.XtraEditors.HyperlinkLabelControl LabelSite;
        protected SimpleButton btnReplace;
        private GridColumn gridColumn4;

        /// <summary>
        /// Write-only and hidden from designer serialization; only the value 1 changes how Load
        /// behaves.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public byte TypeCallForm { set => _iTypeCallForm = value; }
        private byte _iTypeCallForm = 0;
        public FmCity()
        {
            InitializeComponent();

            obData = new cCity();
            obData.dtTarget = cVariable.dsBaseData.dtCitysTbl;
        }

        private void FmCity_Load(object sender, EventArgs e)
        {
            // The first row with iPlace 5 feeds the label, which stays hidden when there is no
            // such row or its trimmed sAddress is empty.
            var drOne = cVariable.dsBaseData.dtHyperlinkLabel.Select("iPlace =5").FirstOrDefault();
            LabelSite.Visible = drOne != null && drOne["sAddress"].ToString().Trim() != string.Empty;
            if(LabelSite.Visible) cFunctions.SetHyperlink(LabelSite, drOne);

            // All three buttons show only if either of the two low user bits is set, e.g. 0b100 &
            // 0x03 = 0 hides them and 0b010 shows them.
            btnDel.Visible = (alrato.Global.cVariable.iBitUser & 0x03) != 0;
            btnEdit.Visible = btnDel.Visible;
            btnInsert.Visible = btnDel.Visible;

            // A DataView over the shared table, so a reload that refills that table appears in the
            // grid without rebinding.
            System.Data.DataView dv = new System.Data.DataView(cVariable.dsBaseData.dtCitysTbl);
            bs.DataSource = dv;
            if (_iTypeCallForm == 1)
            {
                btnReload_Click(btnReload, e);
                // Reload runs first; checking the box afterwards raises CheckedChanged only if it
                // was unchecked, and that handler sets the filter.
                cBoxNotCode.Checked = true;
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            using (FmCityUpdate fmC = new FmCityUpdate(obData))
            {
                fmC.TypeCall = 1;
                fmC.Sn = 0;
                // LocatRecord gets the Sn the dialog hands back only after OK.
                if (fmC.ShowDialog() != DialogResult.OK) return;
                LocatRecord(fmC.Sn);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            using (FmCityUpdate fmC = new FmCityUpdate(obData))
            {
                fmC.TypeCall = 2;
                fmC.Sn = ((DataRowView)bs.Current)["Sn"];
                if (fmC.ShowDialog() != DialogResult.OK) return;
                LocatRecord(fmC.Sn);
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CitysTbl", cVariable.dsBaseData.dtCitysTbl, false);

            // The clauses are joined with " and " only when both boxes are checked, e.g. both give
            // "sCodeBillOfLading ='' and SnProvince=32", and neither gives an empty filter that
            // shows every row.
            bs.Filter = (cBoxNotCode.Checked ? "sCodeBillOfLading ='' " : string.Empty) +
                    ((cBoxNotCode.Checked && cBoxNotPro.Checked) ? " and " : string.Empty) +
                        (cBoxNotPro.Checked ? "SnProvince=32" : string.Empty);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;

            // Failures are reported through ErrorNumber rather than an exception, so it is checked
            // right after the call.
            obData.UpdateData(3, ((DataRowView)bs.Current)["Sn"], 0, string.Empty, string.Empty, string.Empty, false, string.Empty);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
        }

        private void cBoxNotCode_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the find-panel text so that only the check-box filter narrows the rows.
            GridViewData.FindFilterText = string.Empty;
            bs.Filter = (cBoxNotCode.Checked ? "sCodeBillOfLading ='' " : string.Empty) +
                    ((cBoxNotCode.Checked && cBoxNotPro.Checked) ? " and " : string.Empty) +
                        (cBoxNotPro.Checked ? "SnProvince=32" : string.Empty);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            using (alrato.DeskTop.WindowsControls.fmLookup fmL = new alrato.DeskTop.WindowsControls.fmLookup(
                        cVariable.dsBaseData.dtCitysTbl, true, string.Empty))
            {
                fmL.SearchColumn = "sName";
                fmL.PressKey = ' ';
                if (fmL.ShowDialog() != DialogResult.OK) return;

                // Passes the Sn of the current grid row and then the Sn of the row picked in the
                // lookup.
                obData.ReplaceCity(((DataRowView)bs.Current)["Sn"], fmL.drSelect["Sn"]);
                if (obData.ErrorNumber != 0)
                    cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
            }
        }
    }
}
