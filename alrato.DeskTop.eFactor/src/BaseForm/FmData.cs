using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace alrato.DeskTop.eFactor.BaseForm
{
    /// <summary>
    /// Base of the list forms: a grid on bs, a top panel, and the bottom panel's buttons (insert,
    /// edit, delete on the right; reload and Excel on the left). The forms attach their handlers.
    /// </summary>
    public class FmData : fmBase
    {
        protected PanelControl panelTops;
        protected PanelControl panelControl1;
        protected GridControl DBGrid;
        protected GridView GridViewData;
        protected BindingSource bs;
        protected SimpleButton btnInsert;
        protected SimpleButton btnEdit;
        protected SimpleButton btnDel;
        protected SimpleButton btnReload;
        protected SimpleButton BtnExcel;
        private System.ComponentModel.IContainer components = null;

        public FmData()
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
        }

        /// <summary>
        /// Makes the row whose Sn is the given one current.
        /// </summary>
        protected void LocatRecord(object Sn)
        {
            int i = bs.Find("Sn", Sn);
            if (i >= 0)
                bs.Position = i;
        }

        private void BtnExcel_Click(object sender, EventArgs e)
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
            panelTops = new PanelControl();
            panelControl1 = new PanelControl();
            DBGrid = new GridControl();
            GridViewData = new GridView();
            bs = new BindingSource(components);
            btnInsert = new SimpleButton();
            btnEdit = new SimpleButton();
            btnDel = new SimpleButton();
            btnReload = new SimpleButton();
            BtnExcel = new SimpleButton();
            SuspendLayout();
            panelTops.Dock = DockStyle.Top;
            panelTops.Name = "panelTops";
            panelTops.Size = new Size(800, 40);
            foreach (SimpleButton btn in new[] { btnInsert, btnEdit, btnDel })
                btn.Dock = DockStyle.Right;
            foreach (SimpleButton btn in new[] { BtnExcel, btnReload })
                btn.Dock = DockStyle.Left;
            btnInsert.Name = "btnInsert"; btnInsert.ToolTip = "جدید";
            btnEdit.Name = "btnEdit"; btnEdit.ToolTip = "ویرایش";
            btnDel.Name = "btnDel"; btnDel.ToolTip = "حذف";
            btnReload.Name = "btnReload"; btnReload.ToolTip = "بازخوانی";
            BtnExcel.Name = "BtnExcel"; BtnExcel.ToolTip = "ارسال به اکسل";
            BtnExcel.Click += new EventHandler(BtnExcel_Click);
            panelControl1.Controls.AddRange(new Control[] { btnDel, btnEdit, btnInsert, btnReload, BtnExcel });
            panelControl1.Dock = DockStyle.Bottom;
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(800, 38);
            DBGrid.DataSource = bs;
            DBGrid.Dock = DockStyle.Fill;
            DBGrid.MainView = GridViewData;
            DBGrid.Name = "DBGrid";
            DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewData });
            GridViewData.GridControl = DBGrid;
            GridViewData.Name = "GridViewData";
            Controls.Add(DBGrid);
            Controls.Add(panelControl1);
            Controls.Add(panelTops);
            Name = "FmData";
            ResumeLayout(false);
        }
    }
}
