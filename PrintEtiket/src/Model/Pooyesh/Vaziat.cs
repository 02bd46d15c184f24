/*
 * An empty subclass of PooyeshKalaProperty that carries only Code and Fdesc.
 */
namespace PrintEtiket.Model.Pooyesh
{
    public class Vaziat : PooyeshKalaProperty
    {
    }
}
