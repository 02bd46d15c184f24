/*
 * Estimates whether this machine could answer ping (ICMP echo) requests from other hosts.
 * CanOthersPingMe first requires an interface that is up, is not loopback or tunnel, and has an
 * IPv4 or IPv6 unicast address. It then reads the Windows Firewall COM policy. No active profile
 * gives false. A firewall that is off on every active profile gives true. Block-all-inbound gives
 * false. Otherwise an enabled inbound allow rule for echo decides. The active-profile bitmask from
 * CurrentProfileTypes is passed to each helper, so only active profiles are checked. An exception
 * at any step yields false.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using NetFwTypeLib;

namespace brarifen.myClass
{
    public static class CheckPingHelper
    {
        public static bool CanOthersPingMe()
        {
            try
            {
                if (!HasActiveNetworkInterface())
                {
                    return false;
                }
                return EvaluateWindowsFirewallForIcmpAllow();
            }
            catch
            {
                // EvaluateWindowsFirewallForIcmpAllow has no try block, so COM failures from
                // creating or reading the policy end up here as false.
                return false;
            }
        }

        private static bool HasActiveNetworkInterface()
        {
            try
            {
                // Only interfaces that are up and are not loopback or tunnel adapters count; if
                // none remain the method returns false.
                var activeInterfaces = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up
                                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    .ToList();

                if (activeInterfaces.Count == 0)
                {
                    return false;
                }

                // Each scan needs at least one unicast address of its family; a null property set
                // or a null address list counts as no match through the == true comparison.
                bool hasIpv4 = activeInterfaces.Any(n =>
                {
                    IPInterfaceProperties properties = n.GetIPProperties();
                    if (properties == null)
                    {
                        return false;
                    }
                    return properties.UnicastAddresses?.Any(ua => ua.Address != null && ua.Address.AddressFamily == AddressFamily.InterNetwork) == true;
                });

                bool hasIpv6 = activeInterfaces.Any(n =>
                {
                    IPInterfaceProperties properties = n.GetIPProperties();
                    if (properties == null)
                    {
                        return false;
                    }
                    return properties.UnicastAddresses?.Any(ua => ua.Address != null && ua.Address.AddressFamily == AddressFamily.InterNetworkV6) == true;
                });

                return hasIpv4 | hasIpv6;
            }
            catch
            {
                return false;
            }
        }

        private static bool EvaluateWindowsFirewallForIcmpAllow()
        {
            // Creates the firewall policy object from its COM ProgID; this call and the property
            // reads below may throw.
            INetFwPolicy2 policy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
            // CurrentProfileTypes is a bitmask of active profiles, with 1 for domain, 2 for
            // private and 4 for public; for example, 6 means private and public are both active.
            int profiles = policy.CurrentProfileTypes;
            if (profiles == 0)
            {
                return false;
            }

            // If the firewall is off on every active profile, nothing filters inbound ICMP, so the
            // method answers true without looking at rules.
            if (!IsAnyActiveProfileFirewallOn(policy, profiles))
            {
                return true;
            }

            // Block-all-inbound on any active profile overrides allow rules, so the method returns
            // false before any rule is scanned.
            if (IsBlockAllInboundOn(policy, profiles))
            {
                return false;
            }

            bool allowV4 = HasIcmpAllowRule(policy, profiles, true);
            bool allowV6 = HasIcmpAllowRule(policy, profiles, false);
            return allowV4 | allowV6;
        }

        /// <summary>
        /// ORs FirewallEnabled over each profile whose bit is set; for example, a mask of 2 checks
        /// only the private profile.
        /// </summary>
        private static bool IsAnyActiveProfileFirewallOn(INetFwPolicy2 policy, int profiles)
        {
            bool enabled = false;
            if ((profiles & 1) != 0)
            {
                enabled |= policy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN);
            }
            if ((profiles & 2) != 0)
            {
                enabled |= policy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE);
            }
            if ((profiles & 4) != 0)
            {
                enabled |= policy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC);
            }
            return enabled;
        }

        /// <summary>
        /// Uses the same per-profile OR as IsAnyActiveProfileFirewallOn, applied to
        /// BlockAllInboundTraffic.
        /// </summary>
        private static bool IsBlockAllInboundOn(INetFwPolicy2 policy, int profiles)
        {
            bool blocked = false;
            if ((profiles & 1) != 0)
            {
                blocked |= policy.get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN);
            }
            if ((profiles & 2) != 0)
            {
                blocked |= policy.get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE);
            }
            if ((profiles & 4) != 0)
            {
                blocked |= policy.get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC);
            }
            return blocked;
        }

        private static bool HasIcmpAllowRule(INetFwPolicy2 policy, int profiles, bool isV4)
        {
            // ICMP is protocol 1 and ICMPv6 is 58; an echo request is type 8 in ICMP and type 128
            // in ICMPv6.
            int protocol = isV4 ? 1 : 58;
            string echoType = isV4 ? "8" : "128";
            try
            {
                foreach (INetFwRule rule in policy.Rules)
                {
                    // Only enabled inbound allow rules for the matching protocol go on to the
                    // profile and type checks.
                    if (!rule.Enabled
                        || rule.Direction != NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN
                        || rule.Action != NET_FW_ACTION_.NET_FW_ACTION_ALLOW
                        || rule.Protocol != protocol)
                    {
                        continue;
                    }

                    int ruleProfiles = rule.Profiles;
                    // A rule profile mask of 0 is not skipped; any other mask must share a bit
                    // with the active mask, so a rule mask of 4 against an active mask of 2 is
                    // skipped.
                    if (ruleProfiles != 0 && (ruleProfiles & profiles) == 0)
                    {
                        continue;
                    }

                    string icmpTypes = rule.IcmpTypesAndCodes;
                    // An empty type list counts as all ICMP types. Otherwise entries are
                    // comma-separated, and one must be the wildcard or begin with the echo type text.
                    if (!string.IsNullOrWhiteSpace(icmpTypes)
                        && !icmpTypes.Split(',')
                            .Select(s => s.Trim())
                            .Any(s => s == "*" || s.StartsWith(echoType, StringComparison.Ordinal)))
                    {
                        continue;
                    }

                    // The first rule that passes every filter settles the answer.
                    return true;
                }
            }
            catch
            {
            }
            // Reached when no rule matches, or when enumerating the rules throws and the exception
            // is swallowed.
            return false;
        }
    }
}
