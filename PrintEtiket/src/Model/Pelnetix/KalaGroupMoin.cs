/*
 * Group row with a long Code, a Sharh title and an int IsDisable; its members match KalaGroupMoinF
 * exactly.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    public class KalaGroupMoin
    {
        [DisplayName("کد")]
        public long Code { get; set; }

        [DisplayName("عنوان")]
        public string Sharh { get; set; }

        /// <summary>
        /// فعال/غیرفعال
        /// </summary>
        [DisplayName("فعال/غیرفعال")]
        public int IsDisable { get; set; }
    }
}
