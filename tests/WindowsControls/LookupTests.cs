/*
 * Runs the lookup form as a real modal dialog over a small goods table and checks what it filters,
 * shows and returns. Pick does the work inside the dialog: it types the search text, counts the
 * visible grid rows, focuses one row and passes keys to the form's private key handler. Each test
 * then reads the dialog result and the form's drSelect row. The third test adds lookup setting
 * rows to the shared cVariable.dsBases tables and removes them again afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using alrato.DeskTop.WindowsControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Enterprise.Tests.WindowsControls
{
    public class LookupTests
    {
        static DataTable Goods()
        {
            // The table name has to match the name used in the lookup setting row added by
            // CodeFilterFromBeginUsesSettingsAndEscapeCancels, or that test's setting rows would
            // not be linked to this table.
            var dt = new DataTable("dtGoodsLookupTest");
            dt.Columns.Add("Sn", typeof(int));
            dt.Columns.Add("sCode", typeof(string));
            dt.Columns.Add("sName", typeof(string));
            dt.Rows.Add(1, "101", "Blue pen");
            dt.Rows.Add(2, "102", "Red pen");
            dt.Rows.Add(3, "201", "Paper");
            dt.Rows.Add(4, "202", "Pencil");
            return dt;
        }

        /// <summary>Opens the lookup modally, types the text, focuses a grid row and presses Enter, as a user does.</summary>
        static (DialogResult result, int shownRows, fmLookup fm) Pick(fmLookup fm, string text, int rowHandle, params Keys[] keys)
        {
            // Filled in from inside the Shown handler, which runs while ShowDialog is still
            // running, so the results are only read once the dialog has returned.
            int shown = -1; Exception error = null;
            fm.Shown += (s, e) =>
            {
                try
                {
                    ((TextEdit)fm.Controls.Find("textBoxSearch", true)[0]).Text = text;
                    var view = (GridView)((GridControl)fm.Controls.Find("DBGrid", true)[0]).MainView;
                    // The row count is taken after the text is set, so it counts only the rows
                    // left after filtering.
                    shown = view.RowCount;
                    view.FocusedRowHandle = rowHandle;
                    foreach (var key in keys)
                        typeof(fmLookup).GetMethod("fmLookup_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(fm, new object[] { fm, new KeyEventArgs(key) });
                    // Keys that leave the lookup open: the user closes it.
                    if (fm.DialogResult == DialogResult.None) fm.Close();
                }
                catch (Exception ex) { error = ex; fm.Close(); }
            };
            // Returns only once the form closes; Pick closes it itself when a key leaves it open,
            // so the test cannot hang.
            var result = fm.ShowDialog();
            // Errors are thrown again only after the dialog has ended, so they fail the test
            // instead of being lost inside the modal loop.
            if (error != null) throw error;
            return (result, shown, fm);
        }

        [Fact]
        public void LookupFiltersByTypedTextAndReturnsChosenRow()
        {
            using (var fm = new fmLookup(Goods(), false, string.Empty) { SearchColumn = "sName", PressKey = ' ' })
            {
                // Row handle 1 in the sorted list Blue pen, Pencil, Red pen is Pencil, which is
                // why Sn 4 is expected.
                var (result, shown, _) = Pick(fm, "pen", 1, Keys.Enter);
                // "pen" is found inside names: Blue pen, Pencil, Red pen (sorted by name).
                Assert.Equal(3, shown);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("Pencil", fm.drSelect["sName"]);
                Assert.Equal(4, fm.drSelect["Sn"]);
            }
            // Text that no row holds leaves nothing to select: Enter does not close the lookup as chosen.
            using (var fm = new fmLookup(Goods(), false, string.Empty) { SearchColumn = "sName" })
            {
                var (result, shown, _) = Pick(fm, "ink", 0, Keys.Enter);
                Assert.Equal(0, shown);
                Assert.Equal(DialogResult.Cancel, result);
                Assert.Null(fm.drSelect);
            }
        }

        [Fact]
        public void PageDownFromSearchBoxMovesDownThePage()
        {
            // PageDown is re-sent to the grid as a key message (user32 on Windows, the grid's own key handling under mono).
            using (var fm = new fmLookup(Goods(), false, string.Empty) { SearchColumn = "sCode" })
            {
                // With empty text all four rows show, so PageDown from row 0 is expected to reach
                // the last code, 202.
                var (result, _, _) = Pick(fm, string.Empty, 0, Keys.PageDown, Keys.Enter);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("202", fm.drSelect["sCode"]);
            }
        }

        [Fact]
        public void CodeFilterFromBeginUsesSettingsAndEscapeCancels()
        {
            var set = cVariable.dsBases.dtLookUpSetting.Rows.Add(77, "dtGoodsLookupTest", " کالا", 640);
            var col = cVariable.dsBases.dtLookUpSettingColumns.Rows.Add(1, 77, "sCode", "کد کالا", 120, false);
            try
            {
                // The filter "Sn > 1" drops 101, and then "20" from the start leaves 201 and 202,
                // with 201 at row 0.
                using (var fm = new fmLookup(Goods(), true, "Sn > 1") { SearchColumn = "sCode", bFilterCodeFromBegin = true })
                {
                    // The width of 640 comes from the setting row added above, not from the form's
                    // default.
                    Assert.Equal(640, fm.Width);
                    // Only codes starting with "20" pass; "102" holds "20" but not at its start.
                    var (_, shown, _) = Pick(fm, "20", 0, Keys.Enter);
                    Assert.Equal(2, shown);
                    Assert.Equal("201", fm.drSelect["sCode"]);
                }
                using (var fm = new fmLookup(Goods(), false, string.Empty) { SearchColumn = "sCode" })
                {
                    var (result, _, _) = Pick(fm, "1", 0, Keys.Escape);
                    Assert.Equal(DialogResult.Cancel, result);
                    Assert.Null(fm.drSelect);
                }
            }
            finally
            {
                cVariable.dsBases.dtLookUpSetting.Rows.Remove(set);
                cVariable.dsBases.dtLookUpSettingColumns.Rows.Remove(col);
            }
        }
    }
}
