/*
 * Prints a FastReport report from the shared tables and parameters in cVariable, and draws pie or
 * grouped-bar charts as a child control that fills a panel. FastReportPrint finds the print-format
 * row, loads its file, registers each table, sets the parameters, prepares the pages, then
 * previews them or exports them. The chart helpers build a ChartControl. It turns the table into
 * named rows of decimal values once, when it is constructed, and OnPaint draws the plot in the
 * left two thirds and the legend in the right third. PressDigit maps a typed key to a Latin digit
 * or to nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.Cmn
{
    public static class cFunctions
    {
        /// <summary>
        /// Prints with the report file of print format SnFile (dsCmnData.dtPrintFormat, a .frx in
        /// Files\Report beside the program): cVariable.frxDataTable are its data sources Data1, Data2, ...
        /// (or their table names) and cVariable.frxParameter its parameters. With sFileExport the
        /// pages go to that image file, otherwise to the preview (with its print button).
        /// </summary>
        public static void FastReportPrint(byte iTypeCall, int SnFile, string sFileExport)
        {
            // FirstOrDefault gives null when no print format has this Sn; that case is reported
            // together with the missing-file case below.
            DataRow dr = cVariable.dsCmnData.dtPrintFormat.Select("Sn=" + SnFile.ToString()).FirstOrDefault();
            // With no row the path ends at the Report folder itself, so File.Exists is false and
            // the message shows that folder.
            string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Report", dr == null ? string.Empty : dr["sFileName"].ToString().Trim());
            if (dr == null || !File.Exists(sFile))
            {
                alrato.DeskTop.Global.cDevMessageBox.Show((byte)alrato.DeskTop.Global.TypeMessage.Error, 0, "فایل فرمت چاپ پیدا نشد", sFile, string.Empty, true);
                return;
            }
            using (FastReport.Report report = new FastReport.Report())
            {
                report.Load(sFile);
                for (int i = 0; i < cVariable.frxDataTable.Count; i++)
                {
                    // The number comes from the list position, not from a count of unnamed tables:
                    // an unnamed first table and a table named Items register as Data1 and Items,
                    // and an unnamed third table becomes Data3.
                    string sName = cVariable.frxDataTable[i].TableName == string.Empty ? "Data" + (i + 1).ToString() : cVariable.frxDataTable[i].TableName;
                    report.RegisterData(cVariable.frxDataTable[i], sName);
                    // A registered data source is used only when it is enabled, so each one is
                    // switched on here.
                    report.GetDataSource(sName).Enabled = true;
                }
                // Values go in as text; a null value passes as a null parameter through the ?.
                // operator.
                foreach (KeyValuePair<string, object> p in cVariable.frxParameter)
                    report.SetParameterValue(p.Key, p.Value?.ToString());
                // Prepare builds the pages from the data and parameters, so it has to come after
                // both are set.
                report.Prepare();
                if (string.IsNullOrEmpty(sFileExport))
                    report.ShowPrepared();
                else
                    report.Export(new FastReport.Export.Image.ImageExport(), sFileExport);
            }
        }

        /// <summary>
        /// A pie of dt (first text column the names, first number column the values) drawn on panel.
        /// </summary>
        public static void PieChartDrawing(Control panel, DataTable dt, string sTitle, string sDescription, string sUnit)
        {
            // The unit is keyed by the first number column, so that column is the only series.
            // With no number column the key is empty, ChartControl drops it, and every slice value
            // becomes 0.
            panel.Controls.Add(new ChartControl(true, dt, sTitle, sDescription, new Dictionary<string, string> { { NumberColumns(dt).FirstOrDefault() ?? string.Empty, sUnit } }, Color.Empty));
        }

        /// <summary>
        /// Bars of dt drawn on panel: one group per row (named by its first text column), one bar per
        /// column of AxisXValues (column name → caption in the legend); color Empty uses the palette.
        /// </summary>
        public static void BarChartDrawing(Control panel, string sTitle, string sDescription, DataTable dt, Dictionary<string, string> AxisXValues, Color color)
        {
            panel.Controls.Add(new ChartControl(false, dt, sTitle, sDescription, AxisXValues, color));
        }

        /// <summary>
        /// Every column type other than string and bool counts as a number column here.
        /// </summary>
        internal static IEnumerable<string> NumberColumns(DataTable dt) =>
            dt.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(string) && c.DataType != typeof(bool)).Select(c => c.ColumnName);

        /// <summary>
        /// A key typed in a number box: digits (Persian and Arabic ones as Latin) and control keys pass,
        /// anything else becomes '\0'.
        /// </summary>
        public static char PressDigit(char c)
        {
            if (c >= '\u06F0' && c <= '\u06F9') return (char)('0' + c - '\u06F0');
            if (c >= '\u0660' && c <= '\u0669') return (char)('0' + c - '\u0660');
            // Control keys such as Backspace pass unchanged; '\0' tells the caller to drop the
            // key.
            return char.IsControl(c) || (c >= '0' && c <= '9') ? c : '\0';
        }
    }

    /// <summary>
    /// The dashboard's chart: a pie or grouped bars of a table, with title, description and legend.
    /// </summary>
    internal class ChartControl : Control
    {
        /// <summary>
        /// Colours repeat by index modulo 8, so the ninth slice or series reuses SteelBlue.
        /// </summary>
        private static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };
        private readonly bool _bPie;
        private readonly string _sTitle, _sDescription;
        private readonly Dictionary<string, string> _Series;
        private readonly Color _Color;
        /// <summary>
        /// Holds one entry per table row: the text of the first string column (empty when there is
        /// none), then the values in the order of the _Series keys, with DBNull read as 0.
        /// </summary>
        internal readonly List<(string sName, decimal[] Values)> Items;

        internal ChartControl(bool bPie, DataTable dt, string sTitle, string sDescription, Dictionary<string, string> Series, Color color)
        {
            _bPie = bPie; _sTitle = sTitle; _sDescription = sDescription; _Color = color;
            // Series keys that dt lacks are dropped, so every Values array has exactly
            // _Series.Count entries.
            _Series = Series.Where(s => dt.Columns.Contains(s.Key)).ToDictionary(s => s.Key, s => s.Value);
            DataColumn colName = dt.Columns.Cast<DataColumn>().FirstOrDefault(c => c.DataType == typeof(string));
            Items = dt.Rows.Cast<DataRow>().Select(r => (colName == null ? string.Empty : r[colName].ToString(),
                _Series.Keys.Select(k => r[k] == DBNull.Value ? 0m : Convert.ToDecimal(r[k])).ToArray())).ToList();
            Dock = DockStyle.Fill;
            BackColor = Color.White;
            DoubleBuffered = true;
            Name = "Chart";
        }

        /// <summary>
        /// In a pie a set colour is ignored, so that each slice keeps its own palette colour.
        /// </summary>
        private Color ColorOf(int i) => !_bPie && _Color != Color.Empty ? _Color : Palette[i % Palette.Length];

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Font fTitle = new Font(Font, FontStyle.Bold))
            {
                g.DrawString(_sTitle, fTitle, Brushes.Black, 4, 2);
                g.DrawString(_sDescription, Font, Brushes.DimGray, 4, 4 + fTitle.Height);
            }
            // Example: with Width 600 and Font.Height 13 the area starts at (8, 38) and is 384
            // wide. Math.Max keeps the width and height at least 1 on a tiny control.
            Rectangle area = new Rectangle(8, 2 * Font.Height + 12, Math.Max(1, Width * 2 / 3 - 16), Math.Max(1, Height - 2 * Font.Height - 20));
            if (_bPie) DrawPie(g, area); else DrawBars(g, area);
        }

        private void DrawPie(Graphics g, Rectangle area)
        {
            // Only the first value of each item counts toward the pie.
            decimal total = Items.Sum(i => i.Values.FirstOrDefault());
            int d = Math.Min(area.Width, area.Height);
            float start = -90f;
            for (int i = 0; i < Items.Count; i++)
            {
                // Example: values 30 and 90 give a total of 120 and sweeps of 90 and 270 degrees,
                // starting from the top at -90. A zero total gives every slice a zero sweep.
                float sweep = total == 0 ? 0 : (float)(Items[i].Values.FirstOrDefault() / total * 360m);
                using (Brush b = new SolidBrush(ColorOf(i)))
                {
                    // Empty slices are skipped, but their legend line is still drawn.
                    if (sweep > 0) g.FillPie(b, area.X, area.Y, d, d, start, sweep);
                    DrawLegend(g, b, i, Items[i].sName + " : " + Items[i].Values.FirstOrDefault().ToString("N0") + " " + _Series.Values.FirstOrDefault());
                }
                start += sweep;
            }
        }

        private void DrawBars(Graphics g, Rectangle area)
        {
            // DefaultIfEmpty gives a max of 0 instead of throwing when there are no values.
            decimal max = Items.SelectMany(i => i.Values).DefaultIfEmpty(0m).Max();
            // Example: a width of 384 and 4 rows give groups 96 wide; with 2 series each bar is
            // (96-6)/2 = 45 wide.
            int nBars = Math.Max(1, _Series.Count), groupWidth = Items.Count == 0 ? area.Width : area.Width / Items.Count;
            int barWidth = Math.Max(1, (groupWidth - 6) / nBars), nameHeight = Font.Height + 2;
            g.DrawLine(Pens.Gray, area.Left, area.Bottom - nameHeight, area.Right, area.Bottom - nameHeight);
            for (int i = 0; i < Items.Count; i++)
            {
                for (int s = 0; s < Items[i].Values.Length; s++)
                {
                    // The largest value fills the height above the name strip. When max is 0 or
                    // less, every bar is flat.
                    int h = max <= 0 ? 0 : (int)(Items[i].Values[s] / max * (area.Height - nameHeight - 4));
                    using (Brush b = new SolidBrush(_Color != Color.Empty ? _Color : ColorOf(s)))
                        g.FillRectangle(b, area.X + i * groupWidth + 3 + s * barWidth, area.Bottom - nameHeight - h, barWidth - 1, h);
                }
                // Each row name is drawn in a rectangle under the baseline, as wide as its group.
                g.DrawString(Items[i].sName, Font, Brushes.Black, new RectangleF(area.X + i * groupWidth, area.Bottom - nameHeight + 2, groupWidth, nameHeight));
            }
            // The legend has one entry per series caption, in _Series order, so entry k has the
            // colour of bar index k.
            int k = 0;
            foreach (string sCaption in _Series.Values)
                using (Brush b = new SolidBrush(_Color != Color.Empty ? _Color : ColorOf(k)))
                    DrawLegend(g, b, k++, sCaption);
        }

        private void DrawLegend(Graphics g, Brush b, int i, string sText)
        {
            // Legend rows start at the same top as the plot area, in the right third, stepping
            // Font.Height + 4 per row.
            int x = Width * 2 / 3, y = 2 * Font.Height + 12 + i * (Font.Height + 4);
            g.FillRectangle(b, x, y + 2, 10, 10);
            g.DrawString(sText, Font, Brushes.Black, x + 14, y);
        }
    }
}
