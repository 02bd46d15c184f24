/*
 * Has the same code and title shape as AmaliatList, with a string code and Persian display labels.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    public class AnbarList
    {
        [DisplayName("کد")]
        public string Code { get; set; }
        [DisplayName("عنوان")]
        public string Onvan { get; set; }
    }
}
