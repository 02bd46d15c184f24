/*
 * Plain data holder that pairs a code string with a name string.
 */
namespace PrintEtiket.Model.Almass
{
    public class InvDef
    {
        public string InvCode { get; set; }
        public string FName { get; set; }
    }
}
