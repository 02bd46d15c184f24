/*
 * Inherits Code and Fdesc unchanged, like Keyfiat and Vaziat.
 */
namespace PrintEtiket.Model.Pooyesh
{
    public class Mogheyat : PooyeshKalaProperty
    {
    }
}
