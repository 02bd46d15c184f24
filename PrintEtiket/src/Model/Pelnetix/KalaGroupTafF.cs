/*
 * Mirrors KalaGroupTaf; Code and CodeString are independent, so nothing keeps the long and string
 * forms in agreement.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    public class KalaGroupTafF
    {
        [DisplayName("کد")]
        public long Code { get; set; }

        [DisplayName("کد")]
        public string CodeString { get; set; }

        [DisplayName("عنوان")]
        public string Sharh { get; set; }

        [DisplayName("غیر فعال")]
        public int IsDisable { get; set; }
    }
}
