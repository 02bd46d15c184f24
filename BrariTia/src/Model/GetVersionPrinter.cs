/*
 * Printer version response nested under data; unlike PrinterVersionInfo, its force_update is an
 * int here, not a bool.
 */
namespace BrariTia.Model
{
    public class GetVersionPrinter : GetInfoFromServer
    {
        public PrinterVersion data { get; set; }
    }

    public class PrinterVersion
    {
        public int id { get; set; }
        public string version { get; set; }
        public string update_message { get; set; }
        public int force_update { get; set; }
    }
}
