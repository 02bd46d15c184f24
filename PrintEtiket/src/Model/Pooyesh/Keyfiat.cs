/*
 * Adds nothing to PooyeshKalaProperty and serves as a separately named type.
 */
namespace PrintEtiket.Model.Pooyesh
{
    public class Keyfiat : PooyeshKalaProperty
    {
    }
}
