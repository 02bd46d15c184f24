/*
 * Holds an integer code and a description and is the base of Keyfiat, Mogheyat and Vaziat.
 */
namespace PrintEtiket.Model.Pooyesh
{
    public class PooyeshKalaProperty
    {
        public int Code { get; set; }
        public string Fdesc { get; set; }
    }
}
