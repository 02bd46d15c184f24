/*
 * Same workflow as the weft form, here for warp materials. It binds the repository's JensNakhTar
 * list to a read-only grid and edits one entry at a time through two text boxes. _current decides
 * whether Save keeps an existing Id or creates a Guid. Save and delete both reset the boxes and
 * reload the grid, so what is shown is whatever the repository returns afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.Model.RalleZo;
using PrintEtiket.Repository;

namespace PrintEtiket.RalleZo
{
    /// <summary>
    /// Edits the local list of warp yarn materials (JensNakhTar) the RalleZo labels print: a new
    /// title, the focused row's title changed (double-click loads it), or deleted.
    /// </summary>
    public class FrmJensNakhTar : XtraForm
    {
        private readonly TextBox txtTitle = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Latin title box stays left-to-right inside the right-to-left form.
        /// </summary>
        private readonly TextBox txtEnTitle = new TextBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.No };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "ثبت", Dock = DockStyle.Fill };
        private readonly SimpleButton btnNew = new SimpleButton { Text = "جدید", Dock = DockStyle.Fill };
        private readonly SimpleButton btnDelete = new SimpleButton { Text = "حذف", Dock = DockStyle.Fill };
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();
        /// <summary>
        /// Null means "new entry"; otherwise its Id is carried into the saved object.
        /// </summary>
        private JensNakhTar _current;

        public FrmJensNakhTar()
        {
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 60, ColumnCount = 5 };
            // Five columns: the last two controls wrap onto a second row of the 60-pixel panel.
            top.Controls.AddRange(new Control[] { new Label { Text = "عنوان", AutoSize = true }, txtTitle, btnSave, btnNew, btnDelete,
                new Label { Text = "عنوان لاتین", AutoSize = true }, txtEnTitle });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // Loads the focused row into the boxes; a null cast result clears them, the same as
            // New.
            gridView1.DoubleClick += (s, e) => Edit(gridView1.GetFocusedRow() as JensNakhTar);
            btnSave.Click += btnSave_Click;
            btnNew.Click += (s, e) => Edit(null);
            btnDelete.Click += btnDelete_Click;
            Controls.Add(gridControl1);
            // Docking runs in reverse of adding order, so the top panel is placed before the grid
            // fills the rest.
            Controls.Add(top);
            ClientSize = new Size(500, 400);
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "جنس نخ تار";
            // RefreshGrid is async void, so construction finishes and the form can appear before
            // the rows arrive.
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            gridControl1.DataSource = await (await MyDataRepository.Instance).GetJensNakhTarsAsync();
            gridView1.Columns[nameof(JensNakhTar.Id)].Visible = false;
        }

        private void Edit(JensNakhTar jensNakhTar)
        {
            _current = jensNakhTar;
            txtTitle.Text = jensNakhTar?.Title;
            txtEnTitle.Text = jensNakhTar?.EnTitle;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only titles are rejected; nothing is saved and _current is kept.
            if (string.IsNullOrWhiteSpace(txtTitle.Text))
            {
                MessageBox.Show("عنوان را وارد کنید!");
                return;
            }
            // Example: Title "  abc " is stored as "abc"; editing an existing row keeps its Id, so
            // the same entry is updated.
            var jensNakhTar = new JensNakhTar { Id = _current?.Id ?? Guid.NewGuid(), Title = txtTitle.Text.Trim(), EnTitle = txtEnTitle.Text.Trim() };
            await (await MyDataRepository.Instance).SaveJensNakhTarAsync(jensNakhTar);
            // Clears the edit state first, so a second Save press without new input hits the
            // empty-title check.
            Edit(null);
            RefreshGrid();
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts on the focused row; returns quietly when no data row is focused.
            if (!(gridView1.GetFocusedRow() is JensNakhTar jensNakhTar))
                return;
            if (MessageBox.Show("برای حذف مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            await (await MyDataRepository.Instance).DeleteJensNakhTarAsync(jensNakhTar);
            Edit(null);
            RefreshGrid();
        }
    }
}
