/*
 * Data shapes for printer setup: the init result from the server bundles user info, panel version,
 * token, shop info, the available printers and POS terminals, while the other types hold printer
 * settings, per-locale shop and contact text, and the details of a locally configured printer.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class PrinterTranslations
    {
        public string shop_text { get; set; }
        public string contact_text { get; set; }

        public string locale { get; set; }
    }

    public class PrinterSetting
    {
        public int id { get; set; }
        public int print_time { get; set; }
        public string shop_text { get; set; }
        public string contact_text { get; set; }
    }

    public class LocalPrinterInfo
    {
        public int printer_id { get; set; }
        public string printer_type { get; set; }
        public string server_name { get; set; }
        public bool isSender { get; set; }
        public bool isSalon { get; set; }
        public bool isExternal { get; set; }
        public string local_name { get; set; }
        /// <summary>
        /// Public backing field for count; it can be read and written directly, which bypasses the
        /// zero check in the getter.
        /// </summary>
        public int _count;
        public int count
        {
            get
            {


                // Treats 0 as unset, so count never reads 0: _count = 0 gives 1 and _count = 3
                // gives 3, while a negative value is returned unchanged.
                if (_count == 0)
                {
                    return 1;
                }

                return _count;
            }
            set
            {
                _count = value;
            }
        }
    }
    public class PrintersInfo
    {
        public int printer_id { get; set; }
        public string printer_name { get; set; }
        public string printer_type { get; set; }


        public PrintersInfo(int printer_id, string printer_name, string printer_type)
        {
            this.printer_id = printer_id;

            this.printer_name = printer_name;
            this.printer_type = printer_type;
        }

        /// <summary>
        /// Keeps a no-argument way to create the type, since declaring the three-argument
        /// constructor would otherwise remove the default one.
        /// </summary>
        public PrintersInfo()
        {
        }


    }

    public class GetInitPrinter : GetInfoFromServer
    {
        public UserInfo user_info { get; set; }
        public PanelVersion panel_version { get; set; }
        public string token { get; set; }
        public ShopInfoInitPrinter shop_info { get; set; }
        public List<PrintersInfo> printers { get; set; }
        public List<PosTerminal> pos_terminals { get; set; }
    }





}
