/*
 * Group row holding the code twice, as long Code and string CodeString under the same caption,
 * plus Sharh and an int IsDisable.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    public class KalaGroupTaf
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
