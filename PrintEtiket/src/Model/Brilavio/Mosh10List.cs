/*
 * Pairs a code with a title, both strings, with no display label attributes.
 */
namespace PrintEtiket.Model.Brilavio
{
    internal class Mosh10List
    {
        public string Code { get; set; }
        public string Onvan { get; set; }
    }
}
