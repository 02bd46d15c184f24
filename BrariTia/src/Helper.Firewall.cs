/*
 * Inspects a firewall policy object through dynamic dispatch. It reports whether inbound traffic
 * is blocked outright for any active profile, and whether an enabled rule admits ICMP or ICMPv6
 * echo requests. Both methods take currentProfiles as a bit mask tested against the profile values
 * 1, 2 and 4.
 */
using System;
using System.Linq;

namespace BrariTia
{
    public partial class Helper
    {
        private static bool IsBlockAllInboundOn(dynamic policy, int currentProfiles)
        {
            bool result = false;
            // Each set bit is queried separately and the answers are ORed, so a mask of 3 where
            // only profile 2 blocks still yields true.
            if ((currentProfiles & 1) != 0)
            {
                result |= policy.get_BlockAllInboundTraffic(1);
            }
            if ((currentProfiles & 2) != 0)
            {
                result |= policy.get_BlockAllInboundTraffic(2);
            }
            if ((currentProfiles & 4) != 0)
            {
                result |= policy.get_BlockAllInboundTraffic(4);
            }
            return result;
        }

        private static bool HasIcmpAllowRule(dynamic policy, int currentProfiles, bool isV4)
        {
            // 1 and 58 are the IANA protocol numbers for ICMP and ICMPv6, and 8 and 128 are their
            // echo request types.
            int num = isV4 ? 1 : 58;
            string echoType = isV4 ? "8" : "128";
            try
            {
                foreach (dynamic rule in policy.Rules)
                {
                    int direction = Helper.SafeGet(rule, "Direction", -1);
                    bool enabled = Helper.SafeGet(rule, "Enabled", false);
                    int action = Helper.SafeGet(rule, "Action", 0);
                    int protocol = Helper.SafeGet(rule, "Protocol", -1);
                    int profiles = Helper.SafeGet(rule, "Profiles", 0);
                    // A Profiles value of 0 is treated as matching every profile.
                    if (enabled && direction == 1 && action == 1 && protocol == num && (profiles == 0 || (profiles & currentProfiles) != 0))
                    {
                        string whiteListTypes = Helper.SafeGet(rule, "IcmpTypesAndCodes", (string)null);
                        // An empty type list counts as a match; otherwise at least one trimmed
                        // entry must start with "*" or the echo type, or the rule is skipped.
                        if (!string.IsNullOrWhiteSpace(whiteListTypes))
                        {
                            if (!whiteListTypes.Split(new char[]
                            {
                                ','
                            }).Select(delegate (string s)
                            {
                                return s.Trim();
                            }).Any((string s) => s.StartsWith("*", StringComparison.Ordinal) || s.StartsWith(echoType, StringComparison.Ordinal)))
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                }
            }
            catch
            {
            }
            // Any exception while enumerating rules is swallowed, so the method reports that no
            // matching rule was found.
            return false;
        }
    }
}
