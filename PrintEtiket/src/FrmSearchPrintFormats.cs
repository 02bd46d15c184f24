/*
 * Shows the print formats in the inherited search grid. When one is chosen, it loads the format by
 * Id and hands it to every open form that has a public SetRepFormat(PrintFormat) method. Those
 * forms are found by reflection, so they share no interface with this one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrintEtiket.Model;
using PrintEtiket.Repository;

namespace PrintEtiket
{
    /// <summary>
    /// Lists the print formats; the one chosen becomes the format of every open label form
    /// (its public SetRepFormat).
    /// </summary>
    public class FrmSearchPrintFormats : SearchFormBase
    {
        public FrmSearchPrintFormats() : base("جستجوی قالب چاپی")
        {
            LoadFormats();
        }

        private async void LoadFormats()
        {
            var formats = await (await MyDataRepository.Instance).GetPrintFormatsAsync();
            // Rows are anonymous and in the repository's order; Id is hidden but is read back in
            // Choose.
            gridControl1.DataSource = formats.Select(x => new { x.Id, x.RepNumber, x.Title, x.ReportFileName }).ToList();
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["RepNumber"].Caption = "شماره";
            gridView1.Columns["Title"].Caption = "عنوان";
            gridView1.Columns["ReportFileName"].Caption = "فایل گزارش";
        }

        protected override void Choose(object row)
        {
            // The row type is anonymous, so Id is read by reflection and must match the projection
            // in LoadFormats.
            var id = (Guid)row.GetType().GetProperty("Id").GetValue(row);
            SetRepFormat(id);
        }

        private async void SetRepFormat(Guid id)
        {
            var printFormat = await (await MyDataRepository.Instance).GetPrintFormatAsync(id);
            // ToList copies the open forms so that a form opening or closing during a call can't
            // break the loop. GetMethod with these parameter types finds only public methods that
            // take one PrintFormat; other forms, including this one with its private Guid
            // overload, give null and are skipped.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.GetType().GetMethod("SetRepFormat", new[] { typeof(PrintFormat) })?.Invoke(form, new object[] { printFormat });
        }
    }
}
