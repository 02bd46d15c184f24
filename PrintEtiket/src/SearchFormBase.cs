using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace PrintEtiket
{
    /// <summary>
    /// The search forms' common part: a read-only grid with a filter row; a double-click or Enter
    /// on a row hands that row to Choose and closes the form.
    /// </summary>
    public abstract class SearchFormBase : XtraForm
    {
        protected readonly GridControl gridControl1 = new GridControl();
        protected readonly GridView gridView1 = new GridView();

        protected SearchFormBase(string title)
        {
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.DoubleClick += (s, e) => ChooseFocusedRow();
            gridControl1.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) ChooseFocusedRow();
            };
            Controls.Add(gridControl1);
            ClientSize = new Size(640, 480);
            Font = new Font("Tahoma", 8.25f);
            KeyPreview = true;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }

        /// <summary>
        /// Picks the focused row, as a double-click or Enter does.
        /// </summary>
        public void ChooseFocusedRow()
        {
            var row = gridView1.GetFocusedRow();
            if (row == null) return;
            Choose(row);
            Close();
        }

        protected abstract void Choose(object row);
    }
}
