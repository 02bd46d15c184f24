/*
 * Adds a lowercase comment string to the title and charCode inherited from BaseProp.
 */
namespace PrintEtiket.Model.GartaRio
{
    public class Color : BaseProp
    {
        public string comment { get; set; }
    }
}
