/*
 * Keeps one form in step with the repository's weft-material list. The grid is filled from
 * MyDataRepository.Instance. The two text boxes above it describe either a new entry or the entry
 * last loaded by double-click. _current is the only state the handlers share: Edit sets it, and
 * Save reads it to choose between reusing an Id and minting a new Guid. Each completed save or
 * delete clears the boxes through Edit(null) and then rereads the grid from the repository.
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
    /// Edits the local list of weft yarn materials (JensNakhPood) the RalleZo labels print: a new
    /// title, the focused row's title changed (double-click loads it), or deleted.
    /// </summary>
    public class FrmJensNakhPood : XtraForm
    {
        private readonly TextBox txtTitle = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Left-to-right, so a Latin title reads normally on a form that is right-to-left as a
        /// whole.
        /// </summary>
        private readonly TextBox txtEnTitle = new TextBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.No };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "ثبت", Dock = DockStyle.Fill };
        private readonly SimpleButton btnNew = new SimpleButton { Text = "جدید", Dock = DockStyle.Fill };
        private readonly SimpleButton btnDelete = new SimpleButton { Text = "حذف", Dock = DockStyle.Fill };
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();
        /// <summary>
        /// Row being edited, or null while the boxes describe a new entry; its Id turns the next
        /// save into an update of that entry.
        /// </summary>
        private JensNakhPood _current;

        public FrmJensNakhPood()
        {
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 60, ColumnCount = 5 };
            // Seven controls go into five columns, so the panel wraps the second label and the
            // Latin title box onto a second row.
            top.Controls.AddRange(new Control[] { new Label { Text = "عنوان", AutoSize = true }, txtTitle, btnSave, btnNew, btnDelete,
                new Label { Text = "عنوان لاتین", AutoSize = true }, txtEnTitle });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            // Read-only grid: changes go only through the text boxes and the Save button.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // The as-cast yields null when no data row is focused, which then acts like the New
            // button.
            gridView1.DoubleClick += (s, e) => Edit(gridView1.GetFocusedRow() as JensNakhPood);
            btnSave.Click += btnSave_Click;
            btnNew.Click += (s, e) => Edit(null);
            btnDelete.Click += btnDelete_Click;
            Controls.Add(gridControl1);
            // Added last, the panel docks first and takes the top 60 pixels, and the fill-docked
            // grid gets what is left.
            Controls.Add(top);
            ClientSize = new Size(500, 400);
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "جنس نخ پود";
            RefreshGrid();
        }

        private async void RefreshGrid()
        {
            gridControl1.DataSource = await (await MyDataRepository.Instance).GetJensNakhPoodsAsync();
            // Columns are generated from the bound type, so the Id column exists only after
            // DataSource is set; hiding it must follow the assignment.
            gridView1.Columns[nameof(JensNakhPood.Id)].Visible = false;
        }

        private void Edit(JensNakhPood jensNakhPood)
        {
            _current = jensNakhPood;
            // With null, both boxes are emptied and _current is cleared, so the next save inserts.
            txtTitle.Text = jensNakhPood?.Title;
            txtEnTitle.Text = jensNakhPood?.EnTitle;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTitle.Text))
            {
                MessageBox.Show("عنوان را وارد کنید!");
                return;
            }
            // Example: after double-clicking a row whose Id is X and retyping its title, Save
            // sends Id X with the trimmed new title; with _current null a fresh Guid is used
            // instead. The Latin title may be blank.
            var jensNakhPood = new JensNakhPood { Id = _current?.Id ?? Guid.NewGuid(), Title = txtTitle.Text.Trim(), EnTitle = txtEnTitle.Text.Trim() };
            await (await MyDataRepository.Instance).SaveJensNakhPoodAsync(jensNakhPood);
            Edit(null);
            RefreshGrid();
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the focused grid row, which need not be the row loaded into the boxes.
            if (!(gridView1.GetFocusedRow() is JensNakhPood jensNakhPood))
                return;
            if (MessageBox.Show("برای حذف مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            await (await MyDataRepository.Instance).DeleteJensNakhPoodAsync(jensNakhPood);
            Edit(null);
            RefreshGrid();
        }
    }
}
