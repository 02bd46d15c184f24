/*
 * Pairs a code with a title like the list classes, but the code here is an integer.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    internal class BrilavioKalaProperty
    {
        [DisplayName("کد")]
        public int Code { get; set; }
        [DisplayName("عنوان")]
        public string Onvan { get; set; }
    }
}
