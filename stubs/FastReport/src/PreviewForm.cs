// Stand-in for FastReport's preview window (FastReport is not served here): the prepared pages
// one under another, with the buttons Config.PreviewSettings.Buttons asks for.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FastReport.Export.Image;
using FastReport.Utils;

namespace FastReport
{
    internal class PreviewForm : Form
    {
        private readonly Report _report;
        private readonly FlowLayoutPanel _pages;

        internal PreviewForm(Report report)
        {
            _report = report;
            Name = "PreviewForm";
            Text = "پیش نمایش";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var pages = _pages = new FlowLayoutPanel
            {
                Name = "pages", Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DarkGray,
                FlowDirection = FlowDirection.TopDown, WrapContents = false,
            };
            for (var i = 0; i < report.PreparedPages.Count; i++)
                pages.Controls.Add(new PictureBox
                {
                    Image = report.PreparedPages[i].Render(96), SizeMode = PictureBoxSizeMode.AutoSize,
                    Margin = new Padding(10), BorderStyle = BorderStyle.FixedSingle,
                });
            var bar = new ToolStrip { Name = "bar" };
            var buttons = Config.PreviewSettings.Buttons;
            if (buttons.HasFlag(PreviewButtons.Print))
                bar.Items.Add(new ToolStripButton("چاپ", null, (s, e) => PrintPages()) { Name = "btnPrint" });
            if (buttons.HasFlag(PreviewButtons.Save))
                bar.Items.Add(new ToolStripButton("ذخیره", null, (s, e) => SavePages()) { Name = "btnSave" });
            if (buttons.HasFlag(PreviewButtons.Close))
                bar.Items.Add(new ToolStripButton("بستن", null, (s, e) => Close()) { Name = "btnClose" });
            bar.Items.Add(new ToolStripLabel(report.PreparedPages.Count + " صفحه"));
            Controls.Add(pages);
            Controls.Add(bar);
        }

        // The print dialog picks the printer; the pages go out through System.Drawing.Printing.
        private void PrintPages()
        {
            try
            {
                using (var document = _report.CreatePrintDocument())
                using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
            }
            catch (Exception ex) when (ex is InvalidPrinterException || ex is Win32Exception || ex is InvalidOperationException)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        private void SavePages()
        {
            using (var dialog = new SaveFileDialog { Filter = "JPEG|*.jpg", DefaultExt = "jpg" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _report.Export(new ImageExport { ImageFormat = ImageExportFormat.Jpeg, Resolution = 200 }, dialog.FileName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (PictureBox page in _pages.Controls)
                    page.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
