/*
 * Status report extending GetInfoFromServer with six values: lastUpdateApi as a long, flags for a
 * caller-ID connection, a running offline panel and printer presence, plus an IP string and a
 * machine name. The only constructor takes all six, so the class has no parameterless constructor.
 */
namespace BrariTia.Model
{
    public class ResponseLocalServercheckOtherApp : GetInfoFromServer
    {
        public ResponseLocalServercheckOtherApp(long lastUpdateApi, bool isConnectCallerID
        , bool panelOfflineIsRun, bool hasPrinter, string myIp, string machineName)
        {
            this.lastUpdateApi = lastUpdateApi;
            this.isConnectCallerID = isConnectCallerID;
            this.panelOfflineIsRun = panelOfflineIsRun;
            this.hasPrinter = hasPrinter;
            this.myIp = myIp;
            this.machineName = machineName;
        }
        public long lastUpdateApi { get; set; }
        public bool isConnectCallerID { get; set; }
        public bool panelOfflineIsRun { get; set; }
        public bool hasPrinter { get; set; }
        public string myIp { get; set; }
        public string machineName { get; set; }
        
    }
}
