/*
 * Same shape as KalaGroupMoin: a long Code, a Sharh title and an int IsDisable, which can hold
 * values other than 0 and 1.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    public class KalaGroupMoinF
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
