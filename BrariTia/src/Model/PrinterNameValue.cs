/*
 * PrinterNameValue extends GetInfoFromServer with a title, table name and value header texts, a
 * send_for_printer string and a list of CRModelOrderStatusItem rows; ResFromHelper returns a
 * message, an index and a status.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class PrinterNameValue : GetInfoFromServer
    {
        public string send_for_printer { get; set; }
        public string title { get; set; }
        public string textTabelName { get; set; }
        public string textTabelValue { get; set; }
        public List<CRModelOrderStatusItem> nameValues { get; set; }
    }
    public class ResFromHelper
    {
        public string message { get; set; }
        public int index { get; set; }
        public bool status { get; set; }
    }
}
