// Stand-in for the Windows Firewall COM type library (NetFwTypeLib): the interfaces and enums
// the program reads. There is no Windows firewall here, so nothing registers "HNetCfg.FwPolicy2".
using System.Collections;

namespace NetFwTypeLib
{
    public enum NET_FW_PROFILE_TYPE2_ { NET_FW_PROFILE2_DOMAIN = 1, NET_FW_PROFILE2_PRIVATE = 2, NET_FW_PROFILE2_PUBLIC = 4, NET_FW_PROFILE2_ALL = 0x7fffffff }
    public enum NET_FW_RULE_DIRECTION_ { NET_FW_RULE_DIR_IN = 1, NET_FW_RULE_DIR_OUT = 2 }
    public enum NET_FW_ACTION_ { NET_FW_ACTION_BLOCK = 0, NET_FW_ACTION_ALLOW = 1 }

    public interface INetFwRule
    {
        bool Enabled { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        NET_FW_ACTION_ Action { get; set; }
        int Protocol { get; set; }
        int Profiles { get; set; }
        string IcmpTypesAndCodes { get; set; }
    }

    public interface INetFwRules : IEnumerable { }

    public interface INetFwPolicy2
    {
        int CurrentProfileTypes { get; }
        INetFwRules Rules { get; }
        bool get_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType);
        bool get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_ profileType);
    }
}
