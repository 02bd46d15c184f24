/*
 * Item texts keyed by a string ItemCode: Persian, Latin and technical descriptions, all plain
 * strings.
 */
namespace PrintEtiket.Model.Branelia
{
    public class InvGood
    {
        public string ItemCode { get; set; }
        public string FarsiDesc { get; set; }
        public string LatinDesc { get; set; }
        public string TechnicalSpec { get; set; }
    }
}
