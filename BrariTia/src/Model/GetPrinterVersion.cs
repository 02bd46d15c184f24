/*
 * Printer version response whose data holds an id, version text, update message and a boolean
 * force_update flag.
 */
namespace BrariTia.Model
{
    public class GetPrinterVersion : GetInfoFromServer
    {
        public PrinterVersionInfo data { get; set; }
    }

    public class PrinterVersionInfo : GetInfoFromServer
    {
        public int id { get; set; }
        public string version { get; set; }
        public string update_message { get; set; }
        public bool force_update { get; set; }
    }
}
