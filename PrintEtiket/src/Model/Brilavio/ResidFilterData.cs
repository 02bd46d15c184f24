/*
 * Holds two string codes. ResidJoinList types AnbarCode as a byte instead.
 */
namespace PrintEtiket.Model.Brilavio
{
    public class ResidFilterData
    {
        public string AnbarCode { get; set; }
        public string AmaliatCode { get; set; }
    }
}
