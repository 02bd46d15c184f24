// Stand-in for FastReport's report objects (FastReport is not served here): the page, the data
// band, and the text, picture and barcode objects of the .frx subset described on Report.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FastReport.Data;
using ZXing;
using ZXing.Rendering;

namespace FastReport
{
    public enum PageRange { All, Current }

    [Flags]
    public enum PreviewButtons { None = 0, Print = 1, Save = 2, Close = 4, All = Print | Save | Close }

    public abstract class Base : IDisposable
    {
        protected Base(XElement e) => Name = (string)e.Attribute("Name");

        public string Name { get; set; }

        protected static float Number(XElement e, string name, float byDefault) =>
            e.Attribute(name) is XAttribute a ? float.Parse(a.Value, CultureInfo.InvariantCulture) : byDefault;

        protected static bool Flag(XElement e, string name, bool byDefault) =>
            e.Attribute(name) is XAttribute a ? bool.Parse(a.Value) : byDefault;

        public virtual void Dispose() { }
    }

    public class ReportPage : Base
    {
        internal readonly List<DataBand> Bands;
        internal readonly List<ReportComponentBase> Objects;
        internal readonly float PaperWidth, PaperHeight, LeftMargin, TopMargin, RightMargin, BottomMargin;
        internal readonly int Columns;

        internal ReportPage(XElement e) : base(e)
        {
            PaperWidth = Number(e, "PaperWidth", 210);
            PaperHeight = Number(e, "PaperHeight", 297);
            LeftMargin = Number(e, "LeftMargin", 0);
            TopMargin = Number(e, "TopMargin", 0);
            RightMargin = Number(e, "RightMargin", 0);
            BottomMargin = Number(e, "BottomMargin", 0);
            Columns = Math.Max(1, (int)Number(e, "Columns", 1));
            Bands = e.Elements("DataBand").Select(b => new DataBand(b)).ToList();
            Objects = ReportComponentBase.Read(e);
        }

        internal void Prepare(Report report, PreparedPages output)
        {
            var pitch = (PaperWidth - LeftMargin - RightMargin) / Columns;
            var bottom = PaperHeight - BottomMargin;
            var pages = new List<PreparedPage>();
            PreparedPage page = null;
            float y = 0;
            void NewPage()
            {
                page = new PreparedPage(PaperWidth, PaperHeight);
                pages.Add(page);
                y = TopMargin;
            }
            NewPage();
            foreach (var band in Bands)
            {
                var source = report.SourceOf(band);
                var rows = source == null ? new List<object> { null } : source.Rows;
                var column = 0;
                y = Math.Max(y, TopMargin + band.Top);
                foreach (var row in rows)
                {
                    if (column == 0 && y + band.Height > bottom && page.HasRows)
                    {
                        NewPage();
                        y = TopMargin + band.Top;
                    }
                    var x = LeftMargin + column * pitch;
                    foreach (var o in band.Objects)
                        page.Add(o, x, y, o.Evaluate(report, source, row));
                    page.HasRows = true;
                    if (page.FirstRow == null)
                        page.FirstRow = Tuple.Create(source, row);
                    if (++column == Columns)
                    {
                        column = 0;
                        y += band.Height;
                    }
                }
                if (column > 0)
                    y += band.Height;
            }
            foreach (var p in pages)
            {
                p.Items.InsertRange(0, Objects.Select(o =>
                    new PreparedItem(o, LeftMargin, TopMargin, o.Evaluate(report, p.FirstRow?.Item1, p.FirstRow?.Item2))));
                output.Add(p);
            }
        }

        public override void Dispose()
        {
            foreach (var o in Bands.SelectMany(b => b.Objects).Concat(Objects))
                o.Dispose();
        }
    }

    public class DataBand : Base
    {
        internal readonly string DataSourceName;
        internal readonly float Top, Height;
        internal readonly List<ReportComponentBase> Objects;

        internal DataBand(XElement e) : base(e)
        {
            DataSourceName = (string)e.Attribute("DataSource");
            Top = Number(e, "Top", 0);
            Height = Number(e, "Height", 10);
            Objects = ReportComponentBase.Read(e);
        }

        public DataSourceBase DataSource { get; set; }
    }

    public abstract class ReportComponentBase : Base
    {
        internal readonly float Left, Top, Width, Height;
        internal readonly bool Border;

        protected ReportComponentBase(XElement e) : base(e)
        {
            Left = Number(e, "Left", 0);
            Top = Number(e, "Top", 0);
            Width = Number(e, "Width", 10);
            Height = Number(e, "Height", 5);
            Border = Flag(e, "Border", false);
        }

        internal static List<ReportComponentBase> Read(XElement parent) =>
            parent.Elements().Select(e =>
                e.Name == "TextObject" ? new TextObject(e) :
                e.Name == "BarcodeObject" ? new BarcodeObject(e) :
                e.Name == "PictureObject" ? (ReportComponentBase)new PictureObject(e) : null)
            .Where(o => o != null).ToList();

        // The value drawn for one row: text for text and barcode objects, image bytes for pictures.
        internal abstract object Evaluate(Report report, DataSourceBase source, object row);

        // bounds are in pixels; scale is pixels per millimetre.
        internal abstract void Draw(Graphics g, RectangleF bounds, float scale, object value);

        internal void DrawAt(Graphics g, float scale, float x, float y, object value)
        {
            var bounds = new RectangleF((x + Left) * scale, (y + Top) * scale, Width * scale, Height * scale);
            Draw(g, bounds, scale, value);
            if (Border)
                using (var pen = new Pen(Color.Black, 0.2f * scale))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }
    }

    public class TextObject : ReportComponentBase
    {
        private readonly string _text;
        private readonly string _family;
        private readonly float _size;
        private readonly FontStyle _style = FontStyle.Regular;
        private readonly StringFormat _format = new StringFormat();

        internal TextObject(XElement e) : base(e)
        {
            _text = (string)e.Attribute("Text");
            var font = ((string)e.Attribute("Font") ?? "Tahoma, 9pt").Split(',').Select(p => p.Trim()).ToArray();
            _family = font[0];
            _size = font.Length > 1 ? float.Parse(font[1].Replace("pt", ""), CultureInfo.InvariantCulture) : 9;
            foreach (var p in font.Skip(2))
                _style |= p.EndsWith("Bold") ? FontStyle.Bold : p.EndsWith("Italic") ? FontStyle.Italic :
                    p.EndsWith("Underline") ? FontStyle.Underline : FontStyle.Regular;
            var rtl = Flag(e, "RightToLeft", false);
            if (rtl)
                _format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            if (!Flag(e, "WordWrap", true))
                _format.FormatFlags |= StringFormatFlags.NoWrap;
            // With right-to-left text Near is the right side, so Left/Right are swapped for it.
            var horz = (string)e.Attribute("HorzAlign");
            _format.Alignment = horz == "Center" ? StringAlignment.Center :
                (horz == "Right") != rtl ? StringAlignment.Far : StringAlignment.Near;
            var vert = (string)e.Attribute("VertAlign");
            _format.LineAlignment = vert == "Center" ? StringAlignment.Center :
                vert == "Bottom" ? StringAlignment.Far : StringAlignment.Near;
        }

        internal override object Evaluate(Report report, DataSourceBase source, object row) =>
            report.Evaluate(_text, source, row);

        internal override void Draw(Graphics g, RectangleF bounds, float scale, object value)
        {
            // Points to pixels: 1pt = 25.4/72 mm.
            using (var font = new Font(_family, _size * 25.4f / 72 * scale, _style, GraphicsUnit.Pixel))
                g.DrawString((string)value, font, Brushes.Black, bounds, _format);
        }

        public override void Dispose() => _format.Dispose();
    }

    public class BarcodeObject : ReportComponentBase
    {
        private readonly string _text;
        private readonly BarcodeFormat _format;
        private readonly bool _showText;

        internal BarcodeObject(XElement e) : base(e)
        {
            _text = (string)e.Attribute("Text");
            _showText = Flag(e, "ShowText", true);
            // "Code128", "EAN13", "QR" ... name ZXing's CODE_128, EAN_13, QR_CODE ...
            var name = ((string)e.Attribute("Barcode") ?? "Code128").Replace("_", "").ToUpperInvariant();
            _format = Enum.GetValues(typeof(BarcodeFormat)).Cast<BarcodeFormat?>()
                .FirstOrDefault(f => f.ToString().Replace("_", "") == name || f.ToString() == name + "_CODE")
                ?? throw new NotSupportedException("Barcode \"" + name + "\" is not a ZXing format");
        }

        internal override object Evaluate(Report report, DataSourceBase source, object row) =>
            report.Evaluate(_text, source, row);

        internal override void Draw(Graphics g, RectangleF bounds, float scale, object value)
        {
            var text = (string)value;
            if (string.IsNullOrEmpty(text))
                return;
            // The picture is made in the device's pixels (a page drawn in points has DpiX / 72 per point).
            var dots = g.PageUnit == GraphicsUnit.Point ? g.DpiX / 72 : 1;
            var width = Math.Max(1, (int)(bounds.Width * dots));
            var height = Math.Max(1, (int)(bounds.Height * dots));
            using (var textFont = new Font(FontFamily.GenericSansSerif, Math.Max(6, height / 7f), GraphicsUnit.Pixel))
            try
            {
                var writer = new BarcodeWriter
                {
                    Format = _format,
                    Renderer = new BitmapRenderer { TextFont = textFont },
                    Options = { Width = width, Height = height, Margin = 0, PureBarcode = !_showText },
                };
                writer.Options.Hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
                using (var image = writer.Write(text))
                {
                    var state = g.Save();
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(image, bounds);
                    g.Restore(state);
                }
            }
            catch (Exception ex)
            {
                // A value the symbology cannot encode (letters in EAN13 ...) is shown, not thrown.
                using (var font = new Font(FontFamily.GenericSansSerif, 2 * scale, GraphicsUnit.Pixel))
                    g.DrawString(ex.Message, font, Brushes.Red, bounds);
            }
        }
    }

    public class PictureObject : ReportComponentBase
    {
        private readonly string _dataColumn;
        private readonly bool _stretch;
        private byte[] _imageData;

        internal PictureObject(XElement e) : base(e)
        {
            _dataColumn = (string)e.Attribute("DataColumn");
            _stretch = (string)e.Attribute("SizeMode") == "Stretch";
        }

        public void SetImageData(byte[] data) => _imageData = data;

        internal override object Evaluate(Report report, DataSourceBase source, object row) =>
            _dataColumn == null ? _imageData : report.ColumnValue(_dataColumn, source, row) as byte[];

        internal override void Draw(Graphics g, RectangleF bounds, float scale, object value)
        {
            if (!(value is byte[] data) || data.Length == 0)
                return;
            using (var stream = new MemoryStream(data))
            using (var image = Image.FromStream(stream))
            {
                if (!_stretch)
                {
                    // Zoom: the largest size with the image's proportions, centred.
                    var zoom = Math.Min(bounds.Width / image.Width, bounds.Height / image.Height);
                    var size = new SizeF(image.Width * zoom, image.Height * zoom);
                    bounds = new RectangleF(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                }
                g.DrawImage(image, bounds);
            }
        }
    }
}
