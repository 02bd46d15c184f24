/*
 * Builds a dashboard form that loads report data for a date range and draws one pie chart and
 * three bar charts into its panels. The constructor fills the date boxes and the axis-label maps,
 * then selects a period in the combo box. Choosing a period, or closing the combo box after a
 * change, rewrites the date boxes and calls btnRefresh_Click. That handler passes the dates to
 * cDashboard, fills the shared DataSet, and redraws each panel from a fixed table index.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using alrato.Global;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.Global;
namespace alrato.DeskTop.eFactor
{
    public partial class FmRptDashboard : XtraForm
    {
        private cDashboard obData;
        private DataSet ds;
        /// <summary>
        /// One column-to-label map per bar chart: index 0 is the monthly chart with four series,
        /// and indexes 1 and 2 show NetPrice only.
        /// </summary>
        private Dictionary<string, string>[] AxisXValues = new Dictionary<string, string>[3];

        public FmRptDashboard()
        {
            InitializeComponent();
            obData = new cDashboard();
            ds = new DataSet();
            //-----------------------
            EditDateMax.Text = alrato.Global.cFunctions.ConvertiDateTosDate(alrato.Global.cVariable.iDateNow.ToString(), false);
            // Starts the range at the first day of the current year, so "2024/05/10" gives
            // "2024/01/01".
            EditDateMin.Text = EditDateMax.Text.Substring(0, 4) + "/01/01";

            #region ///--> [ AxisXValues ] ####
            //-->> [ 0 ] <<-----------
            AxisXValues[0] = new Dictionary<string, string>();
            AxisXValues[0].Add("TotalPrice", "مبلغ ناخالص");
            AxisXValues[0].Add("NetPrice", "مبلغ خالص");
            AxisXValues[0].Add("Tax", "مبلغ مالیات");
            AxisXValues[0].Add("FratcPrice", "مبلغ تخفیف");
            //-->> [ 1 ] <<-----------
            AxisXValues[1] = new Dictionary<string, string>();
            AxisXValues[1].Add("NetPrice", "فروش خالص");
            //AxisXValues[2] <<-----------
            AxisXValues[2] = new Dictionary<string, string>();
            AxisXValues[2].Add("NetPrice", "فروش خالص");
            #endregion

            // Kept last because this fires the SelectedIndexChanged handler wired in
            // InitializeComponent, which loads data and reads AxisXValues.
            cBoxSeason.SelectedIndex = 4;
            //-----------------------

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");

            obData.SetParam("@iDateMin", alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMin.Text));
            obData.SetParam("@iDateMax", alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMax.Text));

            string sDesc = @" از :" + EditDateMin.Text + " تا " + EditDateMax.Text;

            // The charts below read tables 0 to 3 by position, so GetData must return them in that
            // order.
            obData.GetData(ds);

            // Clears the old charts so a refresh replaces them instead of stacking new ones.
            panelPieChartSending.Controls.Clear();
            panelBarChart.Controls.Clear();
            panel10Customer.Controls.Clear();
            panelTop10Good.Controls.Clear();

            Cmn.cFunctions.PieChartDrawing(panelPieChartSending, ds.Tables[0], @"نمودار فاکتورهای ثبت شده", sDesc, "عدد");
            Cmn.cFunctions.BarChartDrawing(panelBarChart, "فروش ماهانه", sDesc, ds.Tables[1], AxisXValues[0], Color.Empty);
            Cmn.cFunctions.BarChartDrawing(panel10Customer, "خریداران برتر", sDesc, ds.Tables[2], AxisXValues[1], Color.ForestGreen);
            Cmn.cFunctions.BarChartDrawing(panelTop10Good, "کالاهای پر فروش", sDesc, ds.Tables[3], AxisXValues[2], Color.Empty);

            Global.cFunctions.devSplashClose();
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year comes from the first four characters of the current date string.
            Global.cFunctions.SetRangeDate(0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
            btnRefresh_Click(this.btnRefresh, null);
        }
        private void cBoxSeason_Closed(object sender, ClosedEventArgs e)
        {
            string sDate1 = EditDateMin.Text;
            string sDate2 = EditDateMax.Text;

            Global.cFunctions.SetRangeDate(0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
            // Picking the same item again does not raise SelectedIndexChanged, so this resets the
            // dates and reloads only if they changed.
            if (EditDateMin.Text.Equals(sDate1) && EditDateMax.Text.Equals(sDate2)) return;

            btnRefresh_Click(this.btnRefresh, null);
        }
    }
}
