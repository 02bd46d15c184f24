using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PrintEtiket.HoshmandNovin;
using PrintEtiket.Model.RalleZo;
using PrintEtiket.Pooyesh;
using PrintEtiket.RalleZo;
using PrintEtiket.Repository;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// FrmChapPooyesh, FrmChapRalleZo and FrmChapHoshmandNovin opened as Program.Main opens them,
    /// over their accounting databases on the SQL Server stand-in: rows of the number typed (none
    /// for one that matches nothing), the selection kept, labels previewed and printed as page
    /// images; their product-image forms save an image, list it and show it.
    /// </summary>
    [Collection("PrintEtiket")]
    public class PooyeshRalleZoHoshmandNovinFormsTests
    {
        readonly EtiketFixture fx;

        public PooyeshRalleZoHoshmandNovinFormsTests(EtiketFixture fixture)
        {
            fx = fixture;
        }

        static GridView Grid(Form form) => Ui.Field<GridView>(form, "gridView1");

        /// <summary>Loads nothing for the first number, rows for the second; keeps rows 0 and last and prints them.</summary>
        void LoadsKeepsAndPrints(Form form, string box, string none, string number, int rows)
        {
            form.Show();
            Ui.Pump(() => Ui.Field<LookUpEdit>(form, "cboPrintFormats").ItemIndex == 0);
            // The search, load, format, print and preview controls lie inside the window.
            foreach (var c in new[] { box, "btnLoadData", "cboPrintFormats", "btnPrintFormat", "btnPreview" }.Select(n => Ui.Field<Control>(form, n)))
                Assert.InRange(form.PointToClient(c.Parent.PointToScreen(c.Location)).X + c.Width, c.Width, form.ClientSize.Width);
            Ui.Field<TextEdit>(form, box).Text = none;
            Ui.Click(form, "btnLoadData_Click");
            Assert.Equal(0, Grid(form).RowCount);
            Ui.Field<TextEdit>(form, box).Text = number;
            Ui.Click(form, "btnLoadData_Click");
            Assert.Equal(rows, Grid(form).RowCount);

            Grid(form).ClearSelection();
            Grid(form).SelectRow(0);
            Grid(form).SelectRow(rows - 1);
            Ui.Click(form, "button1_Click");
            Assert.Equal(2, Grid(form).RowCount);
            Assert.Contains("Preview:2", Ui.Dialogs(form, () => Ui.Click(form, "btnPreview_Click")));
            Assert.Contains("Images:2", Ui.Dialogs(form, () => Ui.Click(form, "btnPrintFormat_Click")));
            Assert.True(File.Exists(Path.Combine(fx.AppDir, "Temp", "1.jpg")));
        }

        /// <summary>
        /// Saves an image in the new-image form (the picks made by pick, the confirmation answered
        /// Yes), then finds it in the list form and shows it with a double-click.
        /// </summary>
        static void SavesListsAndShows(Form newForm, Action pick, Func<Form> listForm, string title)
        {
            newForm.Show();
            pick();
            Ui.Field<PictureBox>(newForm, "pictureBox1").Image = new Bitmap(30, 20);
            Assert.Equal(new[] { "پیام" }, AnswerYes(() => Ui.Click(newForm, "btnSave_Click"), _ => newForm.IsDisposed));

            using (var list = listForm())
            {
                list.Show();
                var grid = Grid(list);
                Ui.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => Equals(grid.GetRowCellValue(i, "Title"), title)));
                var row = Enumerable.Range(0, grid.RowCount).First(i => Equals(grid.GetRowCellValue(i, "Title"), title));
                var dgv = Ui.Field<GridControl>(list, "gridControl1").Controls.OfType<DataGridView>().Single();
                var cell = dgv.GetCellDisplayRectangle(0, row + 1, false);
                var click = new DXMouseEventArgs(MouseButtons.Left, 2, dgv.Left + cell.X + 3, dgv.Top + cell.Y + 3, 0);
                var handler = list.GetType().GetMethod("gridView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(new[] { "FrmShowImage:" + title }, Ui.Dialogs(list, () => handler.Invoke(list, new object[] { grid, click })));
            }
        }

        /// <summary>
        /// Runs the action, answering each message box Yes (Mono's have no DialogResult buttons),
        /// until done; gives their captions.
        /// </summary>
        static List<string> AnswerYes(Action action, Func<List<string>, bool> done)
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        seen.Add(box.Text);
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                action();
                Ui.Pump(() => done(seen));
            }
            return seen;
        }

        [Fact]
        public void PooyeshLoadsAnInvoicesLinesAndPrints()
        {
            fx.UseDatabase("Pooyesh");
            fx.UseFormat("Pooyesh");
            using (var form = new FrmChapPooyesh(true, 0))
            {
                Ui.Field<TextEdit>(form, "txtAnbarCode").Text = "1";
                LoadsKeepsAndPrints(form, "txtFactorNo", "999", "310", 3);
            }
        }

        [Fact]
        public void PooyeshProductImageIsSavedOncePerLocationQualityAndStatus()
        {
            fx.UseDatabase("Pooyesh");
            using (var form = new FrmNewKalaImagePooyesh())
                SavesListsAndShows(form, () =>
                {
                    Ui.Field<LookUpEdit>(form, "cboMogheyat").EditValue = 2;
                    Ui.Field<LookUpEdit>(form, "cboKeyfiat").EditValue = 1;
                    Ui.Field<LookUpEdit>(form, "cboVaziat").EditValue = 1;
                }, () => new FrmKalaImagePooyesh(), "انبار / درجه یک / نو");

            // The same three codes again are refused.
            using (var form = new FrmNewKalaImagePooyesh())
            {
                form.Show();
                foreach (var box in new[] { "cboMogheyat", "cboKeyfiat", "cboVaziat" })
                    Ui.Field<LookUpEdit>(form, box).EditValue = box == "cboMogheyat" ? 2 : 1;
                Ui.Field<PictureBox>(form, "pictureBox1").Image = new Bitmap(4, 4);
                Assert.Equal(new[] { "پیام", "" }, AnswerYes(() => Ui.Click(form, "btnSave_Click"), seen => seen.Count == 2));
                Assert.False(form.IsDisposed);
            }
            Assert.Single(Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagePooyeshsAsync()), x => x.MogheyatId == 2);
        }

        [Fact]
        public void RalleZoPrintsACardsCarpetsWithTheYarnsKeptInItsLists()
        {
            fx.UseDatabase("RalleZo");
            fx.UseFormat("RalleZo");
            using (var tar = new FrmJensNakhTar())
            using (var pood = new FrmJensNakhPood())
            {
                foreach (var (form, title) in new (Form, string)[] { (tar, "جوت"), (pood, "پنبه") })
                {
                    form.Show();
                    Ui.Field<TextBox>(form, "txtTitle").Text = title;
                    Ui.Field<TextBox>(form, "txtEnTitle").Text = "Yarn";
                    Ui.Click(form, "btnSave_Click");
                    Ui.Pump(() => Grid(form).RowCount == 1);
                }
            }
            using (var form = new FrmChapRalleZo(true, 0))
            {
                var tar = Ui.Field<LookUpEdit>(form, "cboJensNakhTar");
                Ui.Pump(() => tar.Properties.DataSource is System.Collections.IList l && l.Count == 1);
                tar.ItemIndex = 0;
                Assert.Equal("جوت", ((JensNakhTar)tar.GetSelectedDataRow()).Title);
                LoadsKeepsAndPrints(form, "txtCardNo", "K999", "K700", 2);
                Assert.Equal("7000001", ((Cardtagheh)Grid(form).GetRow(0)).serialfarsh);
            }
        }

        [Fact]
        public void RalleZoProductImageIsSavedPerDesignAndColour()
        {
            fx.UseDatabase("RalleZo");
            using (var form = new FrmNewKalaImageRalleZo())
                SavesListsAndShows(form, () =>
                {
                    Ui.Field<LookUpEdit>(form, "cboDesign").EditValue = 102;
                    Ui.Field<LookUpEdit>(form, "cboColor").EditValue = 12;
                }, () => new FrmKalaImageRalleZo(), "ماهی / سرمه ای");
            var saved = Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagesRalleZoAsync()).Single(x => x.Title == "ماهی / سرمه ای");
            Assert.Equal((102, 12), (saved.DesignId, saved.ColorId));
        }

        [Fact]
        public void HoshmandNovinLoadsADocumentsLinesAndPrints()
        {
            fx.UseDatabase("HoshmandNovin");
            fx.UseFormat("HoshmandNovin");
            using (var form = new FrmChapHoshmandNovin(true, 0))
                LoadsKeepsAndPrints(form, "txtDocNo", "999", "40", 2);
        }

        [Fact]
        public void HoshmandNovinProductImageIsSavedPerItem()
        {
            fx.UseDatabase("HoshmandNovin");
            using (var form = new FrmNewKalaImageHoshmandNovin())
                SavesListsAndShows(form, () => Ui.Field<LookUpEdit>(form, "cboKala").EditValue = 503, () => new FrmKalaImageHoshmandNovin(), "شکلات تلخ");
            var saved = Ui.Wait(Ui.Wait(MyDataRepository.Instance.Value).GetKalaImagesHoshmandNovinAsync()).Single(x => x.KalaCode == 503);
            Assert.Equal("6261000005031", saved.BarcodeKala);
        }
    }
}
