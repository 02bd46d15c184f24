/*
 * Posts every caller ID event as JSON to each IP in the caller_id_ips setting and keeps per-IP
 * health records. An IP that goes a full day without a successful post is dropped from the
 * setting. SendToNetworkAsync queues a background send and returns at once; it starts one
 * SendToSingleHostAsync per IP and waits for all of them. Each single send first rolls the IP's
 * day counter, then checks whether the IP should be removed, then posts, then records any success.
 * Every change to the health records is copied into Program.RnadSetting.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BrariTia.Model;
using Newtonsoft.Json;
using Exceptionless;

namespace BrariTia.myClass
{
    /// Wrapper class for POS_CIDR.dll caller ID device.
    public partial class POSCallerID
    {
        /// Send caller ID event data to all configured API endpoints.
        /// Uses device health tracking: removes IP after MAX_CONSECUTIVE_FAILED_DAYS consecutive failed days.
        private void SendToNetworkAsync(CallerId callerIdData)
        {
            // The work is handed to Helper.SafeExecuteAsync and not awaited, so event handlers
            // continue without waiting for any network call.
            Helper.SafeExecuteAsync(async () =>
            {
                List<string> ips = Program.RnadSetting.caller_id_ips;
                // A missing or empty IP list means nothing is posted and no health record changes.
                if (callerIdData == null || ips == null || ips.Count == 0) return;

                try
                {
                    string jsonData = Helper.SerializeToJson(callerIdData);

                    string port = Program.RnadSetting.local_server_port;
                    // The loop runs over a copy of the IP list, so RemoveIpFromList can change the
                    // setting while sends are in flight without affecting this loop.
                    var ipList = ips.Cast<object>().Select(x => Convert.ToString(x)).ToList();
                    var tasks = new List<Task>();

                    foreach (var ip in ipList)
                    {
                        tasks.Add(SendToSingleHostAsync(ip, port, jsonData));
                    }

                    // All hosts are posted to in parallel. Each task catches its own errors, so
                    // one failing host does not stop the others.
                    await Task.WhenAll(tasks).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Helper.saveLog("POSCallerID.SendToNetworkAsync Error: " + ex.Message,
                        TypeExceptionless.EXCEPTION, ex);
                }
            }, "SendToNetworkAsync");
        }

        /// Send to single IP using Helper.MakeSecureRequestToCSharp.
        private async Task SendToSingleHostAsync(string ip, string port, string jsonData)
        {
            try
            {
                // The day rollover runs before the removal check, so a failed previous day is
                // counted on the first send of the new day.
                CheckAndUpdateDayChange(ip);

                // With MAX_CONSECUTIVE_FAILED_DAYS at 1: if every send on day 1 fails, the first
                // send on day 2 raises the count to 1, and the IP is removed without receiving the
                // current event.
                if (ShouldRemoveIp(ip))
                {
                    RemoveIpFromList(ip);
                    return;
                }

                string url = $"http://{ip}:{port}/callerid-event";

                var responseContent = await Helper.MakeSecureRequestToCSharp("POST", url, jsonData).ConfigureAwait(false);
                // Only a non-null response counts as success. A null response or an exception
                // leaves the record unchanged until the next day rollover.
                if (responseContent != null)
                {
                    MarkIpAsSuccess(ip);
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"POSCallerID: SendToNetwork to {ip} Error: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// Load health tracking from application settings.
        private void LoadHealthTrackingFromSettings()
        {
            try
            {
                if (Program.RnadSetting.caller_id_ip_health != null)
                {
                    foreach (var kvp in Program.RnadSetting.caller_id_ip_health)
                    {
                        // TryAdd keeps any entry already present for the same IP.
                        _ipHealthTracking.TryAdd(kvp.Key, kvp.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: LoadHealthTrackingFromSettings Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// Save health tracking to application settings.
        private void SaveHealthTrackingToSettings()
        {
            try
            {
                // A snapshot copy is stored in settings, so later changes to _ipHealthTracking are
                // not seen there until the next save.
                var healthDict = new Dictionary<string, IpHealthTracking>(_ipHealthTracking);
                Program.RnadSetting.caller_id_ip_health = healthDict;
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: SaveHealthTrackingToSettings Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// Check and update day change for an IP, incrementing consecutive failed days.
        private void CheckAndUpdateDayChange(string ip)
        {
            try
            {
                var health = _ipHealthTracking.GetOrAdd(ip, _ => new IpHealthTracking(ip));
                DateTime today = DateTime.Now.Date;

                if (health.LastAttemptDate.Date != today)
                {
                    // An IP whose LastAttemptDate is still DateTime.MinValue (never attempted) is
                    // not counted as a failed day.
                    if (health.LastAttemptDate != DateTime.MinValue && !health.TodayHadSuccess)
                    {
                        health.ConsecutiveFailedDays++;
                    }
                    health.TodayHadSuccess = false;
                    // LastAttemptDate changes only here and on success, so this block runs once
                    // per IP per calendar day.
                    health.LastAttemptDate = DateTime.Now;

                    SaveHealthTrackingToSettings();
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: CheckAndUpdateDayChange Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// Check if IP should be removed based on consecutive failed days.
        private bool ShouldRemoveIp(string ip)
        {
            if (!_ipHealthTracking.TryGetValue(ip, out IpHealthTracking health))
                return false;

            return health.ConsecutiveFailedDays >= MAX_CONSECUTIVE_FAILED_DAYS;
        }

        /// Mark an IP as successfully sent to.
        private void MarkIpAsSuccess(string ip)
        {
            try
            {
                var health = _ipHealthTracking.GetOrAdd(ip, _ => new IpHealthTracking(ip));
                health.TodayHadSuccess = true;
                // A single success clears the failure streak at once.
                health.ConsecutiveFailedDays = 0;
                health.LastAttemptDate = DateTime.Now;
                SaveHealthTrackingToSettings();
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: MarkIpAsSuccess Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// Remove an IP from the caller_id_ips list and health tracking.
        private void RemoveIpFromList(string ip)
        {
            try
            {
                Helper.saveLog(
                    $"POSCallerID: Removing IP {ip} after {MAX_CONSECUTIVE_FAILED_DAYS} consecutive failed days",
                    TypeExceptionless.FEATURE);

                if (Program.RnadSetting.caller_id_ips != null &&
                    Program.RnadSetting.caller_id_ips.Contains(ip))
                {
                    // Removing the IP from the setting stops future sends to it. Its health record
                    // is dropped, so if the IP is added again it starts with a new record.
                    Program.RnadSetting.caller_id_ips.Remove(ip);
                }

                _ipHealthTracking.TryRemove(ip, out _);
                SaveHealthTrackingToSettings();
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: RemoveIpFromList Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }
    }
}
