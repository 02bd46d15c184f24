/*
 * Shop details returned for printer setup: name, domain, language, monetary unit, logo and id, a
 * use_decimal value held as an int, the printer settings and a list of food makers.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class ShopInfoInitPrinter
    {
        public string shop_name { get; set; }
        public string domain { get; set; }
        public string lang { get; set; }
        public string monetary_unit { get; set; }
        public string logo { get; set; }
        public int shop_id { get; set; }
        public int use_decimal { get; set; }
        public PrinterSetting printer_setting { get; set; }
        public List<FoodMakerInfo> food_makers { get; set; }
    }



}
