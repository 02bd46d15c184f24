/*
 * Adds an integer Code alongside the inherited string charCode.
 */
namespace PrintEtiket.Model.GartaRio
{
    public class Map : BaseProp
    {
        public int Code { get; set; }
    }
}
