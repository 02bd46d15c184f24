/*
 * Address data for printing: an address with its id and postal code, linked to an area that has a
 * title plus translated titles.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class AddressPrinter
    {
        public int id { get; set; }
        public string address { get; set; }
        public string postal_code { get; set; }

        public AreaAddress area { get; set; }


    }

    public class AreaAddress
    {

        public string title { get; set; }
        /// <summary>
        /// Each entry pairs a translated title with a locale string.
        /// </summary>
        public List<TranslationsAddress> translations { get; set; }


    }

    public class TranslationsAddress
    {

        public string title { get; set; }
        public string locale { get; set; }

    }





}
