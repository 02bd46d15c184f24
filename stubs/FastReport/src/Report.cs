// Stand-in for FastReport's Report (FastReport is not served here): loads a small .frx subset,
// lays its data bands out over the registered data, previews, prints through
// System.Drawing.Printing and exports pages to images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    // The .frx subset read here. All lengths are millimetres, font sizes points:
    //
    // <Report>
    //   <ReportPage Name="Page1" PaperWidth="60" PaperHeight="40" Columns="1"
    //               LeftMargin="0" TopMargin="0" RightMargin="0" BottomMargin="0">
    //     <DataBand Name="Data1" DataSource="جدول بارکد" Top="0" Height="40" Width="60">
    //       <PictureObject Name="Picture1" Left="0" Top="0" Width="60" Height="40" SizeMode="Stretch"/>
    //       <TextObject Name="Text1" Left="2" Top="2" Width="56" Height="7" Text="[جدول بارکد.Name]"
    //                   Font="Tahoma, 10pt, Bold" HorzAlign="Center" VertAlign="Center" RightToLeft="true" Border="true"/>
    //       <BarcodeObject Name="Barcode1" Left="5" Top="12" Width="50" Height="18"
    //                      Text="[جدول بارکد.BVBarcode]" Barcode="Code128" ShowText="true"/>
    //     </DataBand>
    //     <TextObject Left="0" Top="35" Width="60" Height="5" Text="[PersianYear]/[PersianMonth]/[PersianDayOfMonth]"/>
    //   </ReportPage>
    // </Report>
    //
    // - ReportPage: paper size and margins (default A4, no margins); Columns labels across.
    //   Several ReportPage elements make several page runs.
    // - DataBand: printed once per row of its data source (the DataSource attribute names a
    //   source given to RegisterData, or the DataSource property set in code). Rows fill the
    //   columns left to right (column pitch = printable width / Columns; Width defaults to it),
    //   then go down by Height; a row that does not fit starts a new page, whose rows start at
    //   Top. A band whose source is not registered or not Enabled prints once, with no row.
    // - Objects (Left/Top relative to their band, or to the margins when placed on the page;
    //   page objects are drawn on every page, under the bands, with the page's first row):
    //   TextObject Text, Font ("Family, 9pt[, Bold][, Italic][, Underline]"), HorzAlign
    //   Left|Center|Right, VertAlign Top|Center|Bottom, RightToLeft, WordWrap (default true);
    //   BarcodeObject Text, Barcode (a ZXing format: Code128, QR, EAN13, EAN8, Code39, DataMatrix,
    //   ...), ShowText (default true; 1D codes only); PictureObject SizeMode Zoom|Stretch (default
    //   Zoom), DataColumn "Source.Column" (an image as byte[]) or SetImageData. Every object
    //   takes Name and Border="true" (a thin frame).
    // - In Text, [Source.Column] is the band row's column (a DataTable column, a property name or
    //   a DisplayName), [Name] a parameter set with SetParameterValue, [expr:format] formats the
    //   value (e.g. [جدول بارکد.Price:N0]). An unknown expression stops Prepare with an error.
    // - Total (under Report's Dictionary): Name, Expression (one [Source.Column]) and Evaluator (a
    //   DataBand's Name). [Name] is the sum of the column over the band's rows, so a band printed
    //   after it (a DataBand with no DataSource) shows the totals:
    //   <Dictionary><Total Name="TotalNet" Expression="[Data1.NetPrice]" Evaluator="Lines"/></Dictionary>
    // - Relation (under Report): Name, ParentDataSource, ChildDataSource, ParentColumns and
    //   ChildColumns (column names, one a line). [Child.Parent.Column] (in Text or DataColumn) is the
    //   column of the first parent row whose columns equal the child row's, or empty without one:
    //   <Relation Name="Images" ParentDataSource="جدول عکس محصولات" ChildDataSource="جدول بارکد"
    //             ParentColumns="PrgId&#13;&#10;Prop1Id" ChildColumns="PrgId&#13;&#10;Prop1Id"/>
    // Any other element or attribute is ignored.
    public class Report : IDisposable
    {
        private static readonly Regex Expression = new Regex(@"\[([^\[\]]+)\]");
        private readonly List<ReportPage> _pages = new List<ReportPage>();
        private readonly Dictionary<string, DataSourceBase> _sources = new Dictionary<string, DataSourceBase>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private readonly List<XElement> _relations = new List<XElement>();
        private readonly List<XElement> _totals = new List<XElement>();
        private readonly Dictionary<string, decimal> _totalValues = new Dictionary<string, decimal>();
        private string _fileName;

        public PreparedPages PreparedPages { get; } = new PreparedPages();

        public void Load(string fileName)
        {
            XElement root;
            using (var stream = File.OpenRead(fileName))
                root = XDocument.Load(stream).Root;
            _fileName = fileName;
            _pages.Clear();
            PreparedPages.Clear();
            _relations.Clear();
            _relations.AddRange(root.Elements("Relation"));
            _totals.Clear();
            _totals.AddRange(root.Elements("Dictionary").Elements("Total"));
            foreach (var page in root.Elements("ReportPage"))
                _pages.Add(new ReportPage(page));
        }

        public void RegisterData(DataTable data, string name) =>
            _sources[name] = new DataSourceBase(name, data.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted));

        public void RegisterData(IEnumerable data, string name) => _sources[name] = new DataSourceBase(name, data);

        public DataSourceBase GetDataSource(string name) => _sources.TryGetValue(name, out var source) ? source : null;

        public void SetParameterValue(string name, object value) => _parameters[name] = value;

        public Base FindObject(string name) =>
            _pages.SelectMany(p => new Base[] { p }.Concat(p.Bands).Concat(p.Bands.SelectMany(b => b.Objects)).Concat(p.Objects))
                .FirstOrDefault(o => o.Name == name);

        public bool Prepare()
        {
            PreparedPages.Clear();
            _totalValues.Clear();
            foreach (var total in _totals)
            {
                var band = _pages.SelectMany(p => p.Bands).FirstOrDefault(b => b.Name == (string)total.Attribute("Evaluator"));
                var source = band == null ? null : SourceOf(band);
                var column = ((string)total.Attribute("Expression") ?? "").Trim('[', ']', ' ');
                _totalValues[(string)total.Attribute("Name")] = source == null ? 0 :
                    source.Rows.Select(r => ColumnValue(column, source, r)).Where(v => v != null && !(v is DBNull)).Sum(v => Convert.ToDecimal(v));
            }
            foreach (var page in _pages)
                page.Prepare(this, PreparedPages);
            return true;
        }

        public void Show()
        {
            Prepare();
            ShowPrepared();
        }

        public void ShowPrepared()
        {
            using (var preview = new PreviewForm(this))
                preview.ShowDialog();
        }

        public void Design() =>
            MessageBox.Show("طراح گزارش در این نسخه نیست؛ فایل گزارش را به صورت متن ویرایش کنید:\n" + _fileName, "Design");

        public void Export(ExportBase export, string fileName)
        {
            if (PreparedPages.Count == 0)
                Prepare();
            export.Export(this, fileName);
        }

        internal DataSourceBase SourceOf(DataBand band)
        {
            var source = band.DataSource ?? GetDataSource(band.DataSourceName ?? "");
            return source != null && source.Enabled ? source : null;
        }

        // Replaces each [expression] of text with its value for the given row of source.
        internal string Evaluate(string text, DataSourceBase source, object row) =>
            Expression.Replace(text ?? "", m => Format(m.Groups[1].Value.Trim(), source, row));

        internal object ColumnValue(string column, DataSourceBase source, object row)
        {
            var dot = column.LastIndexOf('.');
            if (dot > 0 && _relations.FirstOrDefault(r => (string)r.Attribute("ChildDataSource") + "." + (string)r.Attribute("ParentDataSource") == column.Substring(0, dot)) is XElement relation)
            {
                string[] Columns(string name) => ((string)relation.Attribute(name) ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                var key = Columns("ChildColumns").Select(c => Convert.ToString(ColumnValue((string)relation.Attribute("ChildDataSource") + "." + c, source, row))).ToList();
                var parent = GetDataSource((string)relation.Attribute("ParentDataSource"));
                var match = parent?.Rows.FirstOrDefault(r => Columns("ParentColumns").Select(c => Convert.ToString(parent.GetValue(r, c))).SequenceEqual(key));
                return match == null ? null : parent.GetValue(match, column.Substring(dot + 1));
            }
            if (dot <= 0 || !_sources.TryGetValue(column.Substring(0, dot), out var from))
                throw new InvalidOperationException("Unknown data column [" + column + "]");
            if (!from.Enabled)
                throw new InvalidOperationException("Data source \"" + from.Name + "\" is not enabled");
            var r = from == source ? row : from.Rows.FirstOrDefault();
            return r == null ? null : from.GetValue(r, column.Substring(dot + 1));
        }

        private string Format(string expression, DataSourceBase source, object row)
        {
            string format = null;
            var colon = expression.IndexOf(':');
            if (colon > 0)
            {
                format = expression.Substring(colon + 1);
                expression = expression.Substring(0, colon);
            }
            if (!_parameters.TryGetValue(expression, out var value))
                value = _totalValues.TryGetValue(expression, out var total) ? total : ColumnValue(expression, source, row);
            if (value == null || value is DBNull)
                return "";
            return format == null ? Convert.ToString(value) : string.Format("{0:" + format + "}", value);
        }

        // One document for all prepared pages; each page sets its own paper size.
        internal PrintDocument CreatePrintDocument()
        {
            var document = new PrintDocument { DocumentName = Path.GetFileNameWithoutExtension(_fileName ?? "Report") };
            var index = 0;
            void Paper(PageSettings settings, PreparedPage page)
            {
                settings.Landscape = false;
                settings.Margins = new Margins(0, 0, 0, 0);
                settings.PaperSize = new PaperSize("Report", (int)Math.Round(page.Width / 0.254f), (int)Math.Round(page.Height / 0.254f));
            }
            // Mono sizes the whole print job from DefaultPageSettings after BeginPrint; .NET asks per page.
            document.BeginPrint += (s, e) =>
            {
                index = 0;
                if (PreparedPages.Count > 0)
                    Paper(document.DefaultPageSettings, PreparedPages[0]);
            };
            document.QueryPageSettings += (s, e) =>
            {
                if (index < PreparedPages.Count)
                    Paper(e.PageSettings, PreparedPages[index]);
            };
            document.PrintPage += (s, e) =>
            {
                if (index < PreparedPages.Count)
                    // In points: Mono's printer Graphics draws a font of n pixels n page units high.
                    PreparedPages[index].Draw(e.Graphics, 72, System.Drawing.GraphicsUnit.Point);
                e.HasMorePages = ++index < PreparedPages.Count;
            };
            return document;
        }

        public void Dispose()
        {
            foreach (var page in _pages)
                page.Dispose();
            _pages.Clear();
            PreparedPages.Clear();
        }
    }
}
