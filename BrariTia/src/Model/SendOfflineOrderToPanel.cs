/*
 * Links a string offline order id to a long online id and order code through public fields; the
 * constructor leaves message null.
 */
namespace BrariTia.Model
{
    public class SendOfflineOrderToPanel
    {
        public string offlineOrderId;
        public long onlineOrderId;
        public long orderCode;
        public string message;
        public SendOfflineOrderToPanel(string offlineOrderId, long onlineOrderId,long orderCode)
        {
            this.offlineOrderId = offlineOrderId;
            this.onlineOrderId = onlineOrderId;
            this.orderCode = orderCode;
        }
    }
}
