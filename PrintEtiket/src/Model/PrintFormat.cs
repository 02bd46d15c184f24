/*
 * Adds report number, file name, size, type and background image to the base id and title.
 */
namespace PrintEtiket.Model;

public class PrintFormat : PrintFormatBase
{
    public int RepNumber { get; set; }
    public string ReportFileName { get; set; }
    public PrintSize PrintSize { get; set; }
    public byte[] BgImageByte { get; set; }
    public PrintType PrintType { get; set; }
}
