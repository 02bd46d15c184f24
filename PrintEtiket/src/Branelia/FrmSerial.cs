/*
 * Builds a right-to-left form for a start serial, a count and a print format. On print it
 * generates consecutive serials and shows them in a FastReport preview. The formats arrive
 * asynchronously from the repository after the constructor. The virtual Printed hook lets a
 * subclass record the last serial sent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FastReport;
using FastReport.Utils;
using PrintEtiket.Model;
using PrintEtiket.Repository;

namespace PrintEtiket.Branelia
{
    /// <summary>
    /// Prints production serial labels: Count serials from the first one, through the chosen
    /// format's .frx (data source "جدول بارکد" with one Serial per row).
    /// </summary>
    public class FrmSerial : XtraForm
    {
        /// <summary>
        /// One label row; the report reads its Serial column.
        /// </summary>
        public class SerialRow
        {
            public long Serial { get; set; }
        }

        protected readonly TextBox txtFrom = new TextBox();
        protected readonly TextBox txtCount = new TextBox();
        private readonly ComboBox cboPrintFormats = new ComboBox();
        private readonly SimpleButton btnPrint = new SimpleButton();

        public FrmSerial()
        {
            cboPrintFormats.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPrintFormats.Width = 200;
            btnPrint.Text = "چاپ";
            btnPrint.Click += btnPrint_Click;
            var panel1 = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel1.Controls.AddRange(new Control[]
            {
                new Label { Text = "از سریال : ", AutoSize = true }, txtFrom,
                new Label { Text = "تعداد : ", AutoSize = true }, txtCount,
                new Label { Text = "قالب : ", AutoSize = true }, cboPrintFormats, btnPrint
            });
            Controls.Add(panel1);
            ClientSize = new Size(420, 140);
            Font = new Font("Tahoma", 8.25f);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "چاپ سریال تولید";
            // The async void load runs without blocking, so the combo can still be empty at the
            // first click; SelectedItem is then null and the format message is shown.
            RefreshPrintFormats();
        }

        private async void RefreshPrintFormats()
        {
            cboPrintFormats.DataSource = await (await MyDataRepository.Instance).GetPrintFormatsAsync();
            cboPrintFormats.DisplayMember = "Title";
        }

        /// <summary>
        /// Called after the labels were sent to the report with the last serial printed.
        /// </summary>
        protected virtual void Printed(long lastSerial)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Both fields must parse and count must be at least 1, so "abc", blank or 0 stops here
            // before any report is loaded.
            if (!long.TryParse(txtFrom.Text.Trim(), out var first) || !int.TryParse(txtCount.Text.Trim(), out var count) || count < 1)
            {
                XtraMessageBox.Show("سریال شروع و تعداد را وارد کنید");
                return;
            }
            if (!(cboPrintFormats.SelectedItem is PrintFormat printFormat))
            {
                XtraMessageBox.Show("هیچ قالب چاپی انتخاب نشده است!");
                return;
            }
            // The .frx is looked up by the format's file name in the Reports folder beside the
            // executable.
            var path = Application.StartupPath + "\\Reports\\" + printFormat.ReportFileName + ".frx";
            if (!File.Exists(path))
            {
                XtraMessageBox.Show("فایل گزارش یافت نشد");
                return;
            }
            // For example, first 1000 and count 3 give rows 1000, 1001 and 1002.
            var rows = Enumerable.Range(0, count).Select(i => new SerialRow { Serial = first + i }).ToList();
            using (var report = new Report())
            {
                report.Load(path);
                report.RegisterData(rows, "جدول بارکد");
                report.GetDataSource("جدول بارکد").Enabled = true;
                // Binding the Data1 band to the registered source makes it repeat once per serial;
                // without such a band the report's own binding stands.
                if (report.FindObject("Data1") is DataBand db) db.DataSource = report.GetDataSource("جدول بارکد");
                // PreviewSettings is global FastReport configuration, so these buttons stay for
                // any later preview in the process.
                Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Close;
                report.Show();
            }
            // In the example, 1000 + 3 - 1 = 1002. It is passed once Show returns, whatever the
            // user did in the preview.
            Printed(first + count - 1);
        }
    }
}
