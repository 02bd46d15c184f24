/*
 * Reads the page images from the Temp folder under the program directory into memory in numeric
 * order, shows each as a thumbnail and prints them on request. Pages serves both the preview and
 * the printing. During one print job, _printIndex moves through it one page per PrintPage call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PrintEtiket.Library;

namespace PrintEtiket
{
    /// <summary>
    /// Shows the label pages exported to Temp (0.jpg, 1.jpg, ...) and prints them, one image per
    /// page, on the default printer.
    /// </summary>
    public class FrmPrintImage : XtraForm
    {
        private readonly string _imageStorePath = Application.StartupPath + @"\Temp";
        private readonly FlowLayoutPanel panelPages = new FlowLayoutPanel();
        private readonly SimpleButton btnPrint = new SimpleButton();
        private readonly SimpleButton btnClose = new SimpleButton();
        /// <summary>
        /// The next page to print, reset at the start of each job.
        /// </summary>
        private int _printIndex;

        /// <summary>
        /// The pages in page order; read into memory so the Temp folder stays free to delete.
        /// </summary>
        public List<Image> Pages { get; }

        public FrmPrintImage()
        {
            var files = Directory.Exists(_imageStorePath) ? Directory.GetFiles(_imageStorePath, "*.jpg") : new string[0];
            // Sorts by the number in the file name, so 10.jpg follows 9.jpg and not 1.jpg; a name
            // that isn't a number gets int.MaxValue and goes last. A missing folder gives no
            // pages.
            Pages = files.Select(f => new { f, n = int.TryParse(Path.GetFileNameWithoutExtension(f), out var n) ? n : int.MaxValue })
                .OrderBy(x => x.n).Select(x => File.ReadAllBytes(x.f).ByteToImage()).ToList();

            panelPages.Dock = DockStyle.Fill;
            panelPages.AutoScroll = true;
            foreach (var page in Pages)
                panelPages.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(300, 300), BorderStyle = BorderStyle.FixedSingle });

            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            btnPrint.Text = "چاپ";
            btnPrint.SetBounds(10, 8, 120, 34);
            btnPrint.Click += btnPrint_Click;
            btnClose.Text = "بستن";
            btnClose.SetBounds(140, 8, 120, 34);
            btnClose.Click += (s, e) => Close();
            panelButtons.Controls.AddRange(new Control[] { btnPrint, btnClose });

            Controls.Add(panelPages);
            Controls.Add(panelButtons);
            ClientSize = new Size(960, 640);
            Font = new Font("Tahoma", 8.25f);
            StartPosition = FormStartPosition.CenterScreen;
            Text = $"چاپ تصویری ({Pages.Count} صفحه)";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (Pages.Count == 0) return;
            _printIndex = 0;
            // StandardPrintController prints without the progress dialog of the default
            // controller; Print raises every PrintPage event before it returns, so the document
            // can be disposed right after.
            using (var doc = new PrintDocument { PrintController = new StandardPrintController() })
            {
                doc.PrintPage += (_, args) =>
                {
                    var page = Pages[_printIndex++];
                    var bounds = args.MarginBounds;
                    // The smaller ratio fits the image inside the margins and keeps its aspect
                    // ratio; for example, margins of 650 by 900 and a 1300 by 900 image give
                    // min(0.5, 1) = 0.5, drawn at 650 by 450 from the top-left margin corner.
                    var scale = Math.Min((float)bounds.Width / page.Width, (float)bounds.Height / page.Height);
                    args.Graphics.DrawImage(page, bounds.Left, bounds.Top, page.Width * scale, page.Height * scale);
                    // More pages are requested until the index passes the last one, so N pages
                    // give N calls.
                    args.HasMorePages = _printIndex < Pages.Count;
                };
                try
                {
                    doc.Print();
                }
                catch (Exception exception)
                {
                    // Printer errors are shown in a message instead of being thrown.
                    XtraMessageBox.Show(exception.Message);
                }
            }
        }
    }
}
