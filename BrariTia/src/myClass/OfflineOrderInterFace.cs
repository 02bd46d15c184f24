/*
 * Receives offline orders, once for a grid row and once for printing.
 */
namespace BrariTia.myClass
{
    public interface OfflineOrderInterFace
    {
        void NewOfflineOrderToGrid(Model.OfflineOrderGrid info);
        void NewOfflineOrderToPrint(Model.OfflineOrderBody info);
    }
}
