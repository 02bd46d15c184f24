/*
 * Warehouse row: an integer ACode and its name ADesc, each with a Persian caption.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Bravirio
{
    public class Anbars
    {
        [DisplayName("کد انبار")]
        public int ACode { get; set; }

        [DisplayName("نام انبار")]
        public string ADesc { get; set; }
    }
}
