/*
 * Bundles caller-ID snapshots and order data, each keyed by a string.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class LocalServerInfo
    {
        public Dictionary<string,CallerId> callerIdInfos { get; set; }
        public Dictionary<string,object> ordersInfo { get; set; }
    }
}
