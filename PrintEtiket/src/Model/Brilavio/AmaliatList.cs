/*
 * Pairs a code with a title, both as strings, under Persian display labels.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    public class AmaliatList
    {
        [DisplayName("کد")]
        public string Code { get; set; }
        [DisplayName("عنوان")]
        public string Onvan { get; set; }
    }
}
