/*
 * Group row: a long Code, a title, and IsDisable stored as an int, so values other than 0 and 1
 * also fit.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    public class KalaGroupKol
    {
        [DisplayName("کد")]
        public long Code { get; set; }

        [DisplayName("عنوان")]
        public string Sharh { get; set; }

        [DisplayName("غیر فعال")]
        public int IsDisable { get; set; }
    }
}
