/*
 * Pairs a code with a title, both strings, with no DisplayName attributes.
 */
namespace PrintEtiket.Model.Brilavio
{
    internal class Mosh1List
    {
        public string Code { get; set; }
        public string Onvan { get; set; }
    }
}
