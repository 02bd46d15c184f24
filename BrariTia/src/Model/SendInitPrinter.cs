/*
 * Printer-init request that adds token, language, domain, printer version type and setting id to
 * the inherited branch, shop and user ids.
 */
namespace BrariTia.Model
{
    public class SendInitPrinter : SendUserInfo
    {
        public string token { get; set; }
        public string lang { get; set; }
        public string domain { get; set; }
        public string type_of_printer_ver { get; set; }
        public int printer_setting_id { get; set; }

    }

}
