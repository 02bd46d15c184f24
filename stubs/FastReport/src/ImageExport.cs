// Stand-in for FastReport's exports (FastReport is not served here): prepared pages written as
// image files.
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        public PageRange PageRange { get; set; } = PageRange.All;

        // One-based page number used with PageRange.Current.
        public int CurPage { get; set; } = 1;

        internal abstract void Export(Report report, string fileName);
    }
}

namespace FastReport.Export.Image
{
    public enum ImageExportFormat { Png, Jpeg }

    public class ImageExport : ExportBase
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Png;
        public int Resolution { get; set; } = 96;
        public int JpegQuality { get; set; } = 90;

        // PageRange.Current writes page CurPage to fileName; All writes page 1 to fileName and
        // page N to "name.N.ext" beside it.
        internal override void Export(Report report, string fileName)
        {
            var pages = PageRange == PageRange.Current ? new[] { CurPage - 1 } : Enumerable.Range(0, report.PreparedPages.Count).ToArray();
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID ==
                (ImageFormat == ImageExportFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png).Guid);
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)JpegQuality);
            foreach (var index in pages)
            {
                var file = index == pages[0] ? fileName :
                    Path.ChangeExtension(fileName, null) + "." + (index + 1) + Path.GetExtension(fileName);
                // Written through a stream: the file APIs, unlike Image.Save(path), take the
                // program's backslash paths under Mono.
                using (var bitmap = report.PreparedPages[index].Render(Resolution))
                using (var stream = File.Create(file))
                    bitmap.Save(stream, codec, parameters);
            }
        }
    }
}
