/*
 * Holds a string code and a string title, with no display label attributes.
 */
namespace PrintEtiket.Model.Brilavio
{
    internal class Mosh2List
    {
        public string Code { get; set; }
        public string Onvan { get; set; }

      
    }
}
