using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace alrato.DeskTop.eFactor.BaseForm
{
    /// <summary>
    /// Base of the grid reports: a date range (season list, from, to), a refresh button the report
    /// attaches, Excel export, and a grid on bs. As in fmBaseReport, bChangeRangeDate tells whether
    /// closing the season list changed the range.
    /// </summary>
    public class FmReportBaseSimple : fmBase
    {
        private bool _bChangeRangeDate = false;
        public bool bChangeRangeDate => _bChangeRangeDate;
        protected PanelControl panelTop;
        protected SimpleButton btnRefresh;
        protected SimpleButton btnExcel;
        protected TextEdit EditDateMin;
        protected TextEdit EditDateMax;
        protected ComboBoxEdit cBoxSeason;
        protected GridControl DBGrid;
        protected GridView GridViewData;
        protected BindingSource bs;
        private System.ComponentModel.IContainer components = null;

        public FmReportBaseSimple()
        {
            InitializeComponent();
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.SetRangeDate((byte)0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
        }

        private void cBoxSeason_Closed(object sender, ClosedEventArgs e)
        {
            string sMin = EditDateMin.Text;
            string sMax = EditDateMax.Text;
            alrato.DeskTop.Global.cFunctions.SetRangeDate((byte)0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
            _bChangeRangeDate = !(sMin.Equals(EditDateMin.Text) && sMax.Equals(EditDateMax.Text));
        }

        private void EditDate_Leave(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ExportToExcel(GridViewData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelTop = new PanelControl();
            btnRefresh = new SimpleButton();
            btnExcel = new SimpleButton();
            EditDateMin = new TextEdit();
            EditDateMax = new TextEdit();
            cBoxSeason = new ComboBoxEdit();
            DBGrid = new GridControl();
            GridViewData = new GridView();
            bs = new BindingSource(components);
            SuspendLayout();
            cBoxSeason.Dock = DockStyle.Right;
            cBoxSeason.Name = "cBoxSeason";
            cBoxSeason.Size = new Size(96, 20);
            cBoxSeason.Properties.Items.AddRange(new object[] { "بهار", "تابستان", "پاییز", "زمستان", "سال جاری" });
            cBoxSeason.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cBoxSeason.SelectedIndexChanged += new EventHandler(cBoxSeason_SelectedIndexChanged);
            cBoxSeason.Closed += new ClosedEventHandler(cBoxSeason_Closed);
            EditDateMin.Dock = DockStyle.Right;
            EditDateMin.Name = "EditDateMin";
            EditDateMin.Size = new Size(90, 20);
            EditDateMin.Leave += new EventHandler(EditDate_Leave);
            EditDateMax.Dock = DockStyle.Right;
            EditDateMax.Name = "EditDateMax";
            EditDateMax.Size = new Size(90, 20);
            EditDateMax.Leave += new EventHandler(EditDate_Leave);
            btnExcel.Dock = DockStyle.Left;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(70, 24);
            btnExcel.ToolTip = "ارسال به اکسل";
            btnExcel.Click += new EventHandler(btnExcel_Click);
            btnRefresh.Dock = DockStyle.Fill;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Text = "بازخوانی";
            panelTop.Controls.AddRange(new Control[] { btnRefresh, btnExcel, EditDateMax, EditDateMin, cBoxSeason });
            panelTop.Dock = DockStyle.Top;
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(800, 30);
            DBGrid.DataSource = bs;
            DBGrid.Dock = DockStyle.Fill;
            DBGrid.MainView = GridViewData;
            DBGrid.Name = "DBGrid";
            DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewData });
            GridViewData.GridControl = DBGrid;
            GridViewData.Name = "GridViewData";
            Controls.Add(DBGrid);
            Controls.Add(panelTop);
            Name = "FmReportBaseSimple";
            ResumeLayout(false);
        }
    }
}
