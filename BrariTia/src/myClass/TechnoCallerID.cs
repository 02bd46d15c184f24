/*
 * Connects a USB caller-ID device, reached through static calls on the Main form class, to the
 * dashboard state holder callerIdRes, the call log and other hosts on the network. A one-shot 300
 * ms timer asks Main.GetNewAnswer for an event code and hands it to a Process method. That method
 * reads the device and line indices from the DLL, updates the per-line CallerId cache, tells
 * callerIdRes through NotifyDashboard, and fills a CallerId that is then posted as JSON to the
 * addresses in caller_id_ips. ProcessCallerIdEvent applies events that already arrive as CallerId
 * objects to the same cache and dashboard, without reading the DLL or re-sending them. Each target
 * address keeps an IpHealthTracking record mirrored into the settings, and an address that goes a
 * whole day without a successful post is dropped.
 */
using BrariTia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    /// <summary>
    /// TechnoCallerID - wrapper for Techno USB Caller ID devices.
    /// Polls DLL and notifies CallerIdManager (central hub) of device/line states.
    /// Dashboard reads states from CallerIdManager, not from TechnoCallerID.
    /// </summary>
    class TechnoCallerID : IDisposable
    {
        /// <summary>
        /// Receiver of dashboard updates and call-log entries; every call on it is null-guarded, so
        /// until the owner assigns it, events only update the local cache and the network payload.
        /// </summary>
        public CallerIdRes callerIdRes;

        private readonly ConcurrentDictionary<string, CallerId> _callerIdInfos;
        /// <summary>
        /// Send-health record per target address; it is loaded from the settings in the constructor
        /// and copied back to them after every change.
        /// </summary>
        private readonly ConcurrentDictionary<string, IpHealthTracking> _ipHealthTracking;
        /// <summary>
        /// Set to null in Dispose, so the restart in CallerIdElapsed checks for null before calling
        /// Start.
        /// </summary>
        private System.Timers.Timer _pollingTimer;
        /// <summary>
        /// Holds the number from the most recent caller-ID event, whether that came from the DLL or
        /// from the network; it is never reset when the call ends.
        /// </summary>
        public string lastPhoneNumber = "";
        private bool _disposed = false;
        /// <summary>
        /// Scratch buffer handed to Main.GetNewAnswer on every tick; it is reused rather than
        /// allocated per poll.
        /// </summary>
        private readonly byte[] _dataBuffer = new byte[300];
        /// <summary>
        /// Receives the caller number as bytes; ProcessCallerIdReceived zeroes it before each read
        /// so the first zero byte marks the end of the number.
        /// </summary>
        private readonly byte[] _callerIdBuffer = new byte[300];

        /// <summary>
        /// Track which devices are currently connected.
        /// بتتبع الأجهزة اللي اتأكدنا من اتصالها بالفعل
        /// </summary>
        private readonly HashSet<short> _connectedDevices = new HashSet<short>();

        /// <summary>
        /// Maximum consecutive failed days before removing an IP from the list
        /// </summary>
        private const int MAX_CONSECUTIVE_FAILED_DAYS = 1;

        /// <summary>
        /// Counter for consecutive DLL read failures.
        /// When this reaches MAX_DLL_FAILURES_BEFORE_CLEAR, we clear all connected devices
        /// because the USB device was physically disconnected.
        /// This prevents ghost devices from persisting in the dashboard.
        /// عداد فشل DLL - لو فشل كتير نعتبر الجهاز مفصول
        /// </summary>
        private int _consecutiveDllFailures = 0;
        /// <summary>
        /// Only the general catch in CallerIdElapsed compares against this limit; at the 300 ms
        /// poll interval, 10 failures in a row is roughly three seconds of failed reads.
        /// </summary>
        private const int MAX_DLL_FAILURES_BEFORE_CLEAR = 10;

        #region Event-to-Status Mapping - ربط الأحداث بحالات الداشبورد

        /// <summary>
        /// Maps CallerIdEventType to DeviceLineStatus for Dashboard display
        /// ربط أنواع الأحداث بحالات العرض في الداشبورد
        /// </summary>
        private static readonly Dictionary<CallerIdEventType, DeviceLineStatus> EventToStatusMap = new Dictionary<CallerIdEventType, DeviceLineStatus>
        {
            { CallerIdEventType.DeviceConnect,     DeviceLineStatus.Connected },
            { CallerIdEventType.LineConnect,        DeviceLineStatus.Connected },
            { CallerIdEventType.HookOff,            DeviceLineStatus.HookOff },
            { CallerIdEventType.Answering,          DeviceLineStatus.Answering },
            { CallerIdEventType.CallerIdReceived,   DeviceLineStatus.Ringing },
            { CallerIdEventType.Ringing,            DeviceLineStatus.Ringing },
            { CallerIdEventType.HookOn,             DeviceLineStatus.HookOn },
            { CallerIdEventType.MissedCall,         DeviceLineStatus.MissedCall },
            { CallerIdEventType.Dialing,            DeviceLineStatus.Dialing },
        };

        #endregion

        /// <summary>
        /// Sets up the cache and the health data before the timer starts, so the first tick never
        /// sees uninitialised collections.
        /// </summary>
        public TechnoCallerID()
        {
            _callerIdInfos = new ConcurrentDictionary<string, CallerId>();
            _ipHealthTracking = new ConcurrentDictionary<string, IpHealthTracking>();

            LoadHealthTrackingFromSettings();

            // AutoReset is false, so the timer fires once and CallerIdElapsed restarts it in its
            // finally block. Polls therefore never overlap, and the next one runs 300 ms after the
            // previous one ends.
            _pollingTimer = new System.Timers.Timer(300);
            _pollingTimer.Elapsed += CallerIdElapsed;
            _pollingTimer.AutoReset = false;
            _pollingTimer.Start();
        }

        /// <summary>
        /// Returns a new dictionary, so callers can enumerate it while polling goes on, but the
        /// CallerId objects in it are the same instances the poller keeps mutating.
        /// </summary>
        public Dictionary<string, CallerId> GetCallerIdInfos()
        {
            return new Dictionary<string, CallerId>(_callerIdInfos);
        }

        /// <summary>
        /// Process Caller ID event from any source (network or local DLL).
        /// معالجة حدث من أي مكان (شبكة أو DLL مباشر)
        /// </summary>
        public void ProcessCallerIdEvent(CallerId data, bool isFromNetwork = false)
        {
            // Applies an event whose device, line, number and durations are already filled in,
            // mirroring the DLL handlers but taking every value from data. Nothing is sent to the
            // network from here.
            if (data == null) return;

            try
            {
                // The ids are narrowed to short so the key and the callerIdRes calls match the DLL
                // path, where indices arrive as shorts.
                short deviceIndex = (short)data.device_id;
                short lineIndex = (short)data.line_id;
                string key = GetKey(deviceIndex, lineIndex);

                // Event types without a case here fall through with no effect.
                switch (data.event_type)
                {
                    case CallerIdEventType.Answering:
                        var callerIdAnswering = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdAnswering.line_id = lineIndex;
                        callerIdAnswering.device_id = deviceIndex;
                        callerIdAnswering.tel_status = "ANSWERING";
                        callerIdAnswering.isAnswring = true;
                        callerIdAnswering.answerTime = DateTime.Now;
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.Answering);
                        break;

                    case CallerIdEventType.CallerIdReceived:
                        var callerIdCallerIdReceived = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdCallerIdReceived.line_id = lineIndex;
                        callerIdCallerIdReceived.device_id = deviceIndex;
                        callerIdCallerIdReceived.tel_status = "RINGING";
                        callerIdCallerIdReceived.phone_number = data.phone_number;
                        callerIdCallerIdReceived.isAnswring = false;
                        // The comparison only avoids rewriting an identical value; either way
                        // lastPhoneNumber ends equal to data.phone_number.
                        if (lastPhoneNumber != data.phone_number)
                            lastPhoneNumber = data.phone_number;
                        // Unlike ProcessCallerIdReceived, this path adds the entry only to
                        // callerIdRes and not to CallerIdLogManager, and it does not call
                        // NotifyDashboard.
                        callerIdRes?.addCallerIdLog(new CallerIdLogEntry(deviceIndex, lineIndex, CallerIdEventType.CallerIdReceived, data.phone_number) { source = CallerIdSource.TechnoCaller });
                        break;

                    case CallerIdEventType.HookOn:
                        // HookOn only updates a line that is already cached; an unknown line still
                        // gets the success update and the dashboard notice below.
                        if (_callerIdInfos.TryGetValue(key, out var callerIdHookOn))
                        {
                            callerIdHookOn.tel_status = "HOLD_DOWN";
                            callerIdHookOn.phone_number = "";
                            // Here the duration comes from the sender rather than being computed
                            // locally, so answerTime is cleared only when the sender reports a
                            // successful call that lasted at least one second.
                            if (data.log_type == CallLogType.Successful && data.duration_seconds > 0)
                            {
                                callerIdHookOn.answerTime = null;
                            }
                        }
                        // Success is decided by data.log_type alone; a HookOn whose sender left
                        // log_type unset records no successful call.
                        if (data.log_type == CallLogType.Successful)
                        {
                            callerIdRes?.updateToSuccessfulCall(deviceIndex, lineIndex, data.duration_seconds, data.phone_number);
                        }
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.HookOn);
                        break;

                    case CallerIdEventType.HookOff:
                        var callerIdHookOff = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdHookOff.line_id = lineIndex;
                        callerIdHookOff.device_id = deviceIndex;
                        callerIdHookOff.tel_status = "HOLD_UP";
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.HookOff);
                        break;

                    case CallerIdEventType.Dialing:
                        // Dialing changes no cache state; the digit goes to the dashboard in the
                        // phoneNumber argument.
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.Dialing, phoneNumber: data.dial_number);
                        break;

                    case CallerIdEventType.Ringing:
                        var callerIdRinging = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdRinging.line_id = lineIndex;
                        callerIdRinging.device_id = deviceIndex;
                        callerIdRinging.tel_status = "RINGING";
                        callerIdRinging.count_ring = (short)data.count_ring;
                        // A ring event without a number keeps the number cached from an earlier
                        // CallerIdReceived on the same line.
                        string ringingPhone = !string.IsNullOrEmpty(data.phone_number) ? data.phone_number : callerIdRinging.phone_number;
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.Ringing, phoneNumber: ringingPhone, ringCount: (short)data.count_ring);
                        break;

                    case CallerIdEventType.LineDisconnect:
                        // GetOrAdd creates the entry even for a line never seen before, so a
                        // disconnect always leaves a cached line with status DISCONNECTED and
                        // line_status false.
                        var callerIdLineDisconnect = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdLineDisconnect.line_id = lineIndex;
                        callerIdLineDisconnect.device_id = deviceIndex;
                        callerIdLineDisconnect.tel_status = "DISCONNECTED";
                        callerIdLineDisconnect.phone_number = "";
                        callerIdLineDisconnect.line_status = false;
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.LineDisconnect);
                        break;

                    case CallerIdEventType.MissedCall:
                        // Only the status of an already cached line is changed; the missed call is
                        // recorded through callerIdRes whether or not the line is cached.
                        if (_callerIdInfos.TryGetValue(key, out var callerIdMissedCall))
                        {
                            callerIdMissedCall.tel_status = "NOT_ANSWER";
                        }
                        // Ring count and number come from the sender, and the (short) cast assumes
                        // count_ring fits in a short.
                        callerIdRes?.updateToMissedCall(deviceIndex, lineIndex, data.phone_number);
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.MissedCall, phoneNumber: data.phone_number, ringCount: (short)data.count_ring);
                        break;

                    case CallerIdEventType.DeviceConnect:
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.DeviceConnect);
                        callerIdRes?.callerIdStatusChange();
                        break;

                    case CallerIdEventType.DeviceDisconnect:
                        // Drops every cached line whose device_id matches before the dashboard
                        // removal, but leaves _connectedDevices untouched.
                        RemoveDeviceFromCache(deviceIndex);
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.DeviceDisconnect);
                        callerIdRes?.callerIdStatusChange();
                        break;

                    case CallerIdEventType.LineConnect:
                        // A connected line starts on hook (HOLD_DOWN) with no number, the same
                        // state a line returns to after HookOn.
                        var callerIdLineConnect = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                        callerIdLineConnect.line_id = lineIndex;
                        callerIdLineConnect.device_id = deviceIndex;
                        callerIdLineConnect.tel_status = "HOLD_DOWN";
                        callerIdLineConnect.phone_number = "";
                        callerIdLineConnect.line_status = true;
                        NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.LineConnect);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so one bad event cannot stop the events
                // that follow.
                Helper.saveLog("ProcessCallerIdEvent Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Main polling method - runs on timer
        /// Handles ALL devices and lines dynamically (works with 2, 4, 8 port devices)
        /// Each method is responsible for updating CallerIdManager (central hub)
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void CallerIdElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The flag is checked first so a tick already queued when Dispose ran makes no DLL
            // call.
            if (_disposed) return;

            try
            {
                // Returns 0 when no event is waiting; any other value picks the handler below, and
                // codes not listed are ignored.
                short answer = Main.GetNewAnswer(_dataBuffer);
                // Any read that returns, even with 0, resets the failure streak, so only
                // consecutive failed reads count towards the clear.
                _consecutiveDllFailures = 0;
                // Returning inside the try still runs the finally block, so the timer is restarted
                // for the next poll.
                if (answer == 0) return;

                // Both indices start at 1 and are overwritten by the DLL getter in each handler;
                // for device-level events the line index stays 1.
                short deviceIndex = 1;
                short lineIndex = 1;

                // Each handler fills device, line, event type and extra fields; the timestamp is
                // set here once for every event type.
                var callerIdToSend = new CallerId { timestamp = DateTime.Now };

                switch (answer)
                {
                    case 1:
                        ProcessAnswering(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 2:
                        ProcessCallerIdReceived(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 3:
                        ProcessHookOn(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 4:
                        ProcessHookOff(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 5:
                        ProcessDialing(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 6:
                        ProcessRinging(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 7:
                        ProcessLineDisconnect(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 8:
                        ProcessMissedCall(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 9:
                        ProcessDeviceConnect(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    case 10:
                        ProcessDeviceDisconnect(ref deviceIndex, callerIdToSend);
                        break;
                    case 20:
                        ProcessLineConnect(ref deviceIndex, ref lineIndex, callerIdToSend);
                        break;
                    default:
                        return;
                }

                // This is reached after every handled code, including when the handler returned
                // early or caught an error. In that case the payload carries only the fields set
                // before the failure, with the timestamp always present.
                SendToNetworkAsync(callerIdToSend);
                return;
            }
            catch (AccessViolationException ex)
            {
                // This catch logs and counts the failure, but only the general catch below
                // compares the count against the clear limit.
                _consecutiveDllFailures++;
                Helper.saveLog(
                    $"TechnoCallerID.CallerIdElapsed AccessViolationException ({_consecutiveDllFailures}): {ex.Message}\nStackTrace: {ex.StackTrace}",
                    TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                _consecutiveDllFailures++;
                Helper.saveLog($"TechnoCallerID.CallerIdElapsed Error ({_consecutiveDllFailures}): {ex.Message}", TypeExceptionless.EXCEPTION, ex);

                // After repeated DLL read failures, clear all devices
                // USB being physically disconnected causes reads to fail
                if (_consecutiveDllFailures >= MAX_DLL_FAILURES_BEFORE_CLEAR && _connectedDevices.Count > 0)
                {
                    // The clear happens only while at least one device is tracked, so a streak
                    // that keeps failing afterwards does not repeat the clear on every tick.
                    ClearAllConnectedDevices();
                }
            }
            finally
            {
                // Restarting in finally keeps polling alive after an exception. The _disposed and
                // null checks stop it from restarting a timer that Dispose has already shut down.
                if (!_disposed && _pollingTimer != null)
                {
                    // A timer disposed between the check and this call can throw here; that error
                    // is ignored so it cannot escape the timer callback.
                    try { _pollingTimer.Start(); } catch { }
                }
            }
        }

        /// <summary>
        /// Clears all connected devices (ghost disconnect).
        /// Called when DLL repeatedly fails to read - indicates USB was physically unplugged.
        /// Removes devices from CallerIdManager so dashboard shows accurate state.
        /// 
        /// مسح جميع الأجهزة المتصلة (فصل وهمي)
        /// يُستدعى لما الـ DLL يفشل في القراءة - معناه الـ USB اتفصل فيزيائياً
        /// </summary>
        private void ClearAllConnectedDevices()
        {
            // The tracked set is copied and emptied under the lock, and the slower cache and
            // dashboard work runs outside it, so ProcessDeviceConnect and ProcessDeviceDisconnect
            // are not held up.
            short[] devicesToClear;
            lock (_connectedDevices)
            {
                devicesToClear = _connectedDevices.ToArray();
                _connectedDevices.Clear();
            }

            // Calls callerIdRes.removeDevice directly instead of NotifyDashboard, so this runs
            // even after _disposed is set, and it is null-guarded per call.
            foreach (var deviceIndex in devicesToClear)
            {
                RemoveDeviceFromCache(deviceIndex);
                callerIdRes?.removeDevice(deviceIndex);
            }

            // The connected flag is forced false because the set was just emptied, whatever the
            // DLL last reported.
            Program.RnadSetting.isConnectedToCallerID = false;
            callerIdRes?.callerIdStatusChange();

            Helper.saveLog("TechnoCallerID: All devices cleared due to DLL failures (USB disconnected?)",
                TypeExceptionless.LOG, null);
        }

        #region Process Methods - each one handles a specific event and notifies CallerIdManager
        // كل دالة بتعالج حدث معين وتبعت تحديث لـ CallerIdManager

        /// <summary>
        /// Event: 1 - WM_USBCIDDATA_PHONE_ANSWER - phone is being answered
        /// حدث: رد الهاتف
        /// </summary>
        private void ProcessAnswering(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // Fills the indices of the line being answered; they replace the initial 1 and 1
                // from CallerIdElapsed.
                Main.GetAnswer(ref deviceIndex, ref lineIndex);

                string key = GetKey(deviceIndex, lineIndex);
                var callerIdAnswering = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                callerIdAnswering.line_id = lineIndex;
                callerIdAnswering.device_id = deviceIndex;
                callerIdAnswering.tel_status = "ANSWERING";
                callerIdAnswering.isAnswring = true;
                callerIdAnswering.answerTime = DateTime.Now;

                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.Answering);

                // The payload is filled only after the local updates, so a failure in them leaves
                // the payload without device, line or event type.
                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.event_type = CallerIdEventType.Answering;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessAnswering AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessAnswering Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 2 - WM_USBCIDDATA_RECEIVED - caller ID received
        /// حدث: استلام رقم المتصل
        /// </summary>
        private void ProcessCallerIdReceived(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // Zeroing first makes the terminator search below find the end of this number and
                // not stray bytes left by an earlier, longer one.
                Array.Clear(_callerIdBuffer, 0, _callerIdBuffer.Length);
                Main.GetCallerID(ref deviceIndex, ref lineIndex, _callerIdBuffer);

                // Indices of 0 or less are treated as a bad read; nothing is cached or logged as a
                // call, and the payload stays unfilled.
                if (deviceIndex <= 0 || lineIndex <= 0)
                {
                    Helper.saveLog($"ProcessCallerIdReceived: Invalid device/line indices: device={deviceIndex}, line={lineIndex}", TypeExceptionless.WARNING);
                    return;
                }

                // The number ends at the first zero byte; if there is none, all 300 bytes are
                // decoded. For example, bytes for "0123" followed by zeros give a length of 4.
                int length = Array.IndexOf(_callerIdBuffer, (byte)0);
                if (length == -1) length = _callerIdBuffer.Length;
                // Encoding.Default uses the system's ANSI code page on .NET Framework;
                // Helper.fixPhoneNumber then normalises the decoded text.
                string phone = Helper.fixPhoneNumber(System.Text.Encoding.Default.GetString(_callerIdBuffer, 0, length));

                string key = GetKey(deviceIndex, lineIndex);
                var callerIdReceived = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                callerIdReceived.line_id = lineIndex;
                callerIdReceived.device_id = deviceIndex;
                callerIdReceived.tel_status = "RINGING";
                callerIdReceived.phone_number = phone;
                callerIdReceived.isAnswring = false;

                // The check only skips assigning a value that is already equal.
                if (lastPhoneNumber != phone)
                {
                    lastPhoneNumber = phone;
                }

                // The same entry object is handed to both the global log manager and callerIdRes;
                // it is marked Incoming here, and later HookOn and MissedCall events record the
                // outcome.
                var callerIdLog = new CallerIdLogEntry(deviceIndex, lineIndex, CallerIdEventType.CallerIdReceived, phone)
                {
                    log_type = CallLogType.Incoming,
                    source = CallerIdSource.TechnoCaller
                };
                // This path notifies the dashboard only through the log entry; NotifyDashboard is
                // not called for CallerIdReceived from the DLL.
                CallerIdLogManager.Instance.AddLog(callerIdLog);

                callerIdRes?.addCallerIdLog(callerIdLog);

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.phone_number = phone;
                callerIdToSend.event_type = CallerIdEventType.CallerIdReceived;
                callerIdToSend.log_type = CallLogType.Incoming;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessCallerIdReceived AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessCallerIdReceived Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 3 - WM_USBCIDDATA_HOOKON - phone is hung up
        /// حدث: علق الهاتف
        /// CRITICAL: Calculates duration using answerTime before clearing it,
        /// and writes log entry for successful calls.
        /// دا أهم حدث - لازم نحسب مدة المكالمة ونكتب سجل قبل ما نمسح وقت الرد
        /// </summary>
        private void ProcessHookOn(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            // Starts at -1 so a value the DLL does not fill stays recognisable; the hook value is
            // not used after the read.
            short hookValue = -1;
            try
            {
                // Indices must be read before the lookup, because the line key is built from what
                // the DLL returns.
                Main.GetHockOn(ref deviceIndex, ref lineIndex, ref hookValue);

                string key = GetKey(deviceIndex, lineIndex);
                string phoneNumber = null;
                DateTime? answerTime = null;
                int calculatedDuration = 0;

                // A line with no cached entry still reaches the dashboard notice and the payload,
                // but with a null number and a duration of 0.
                if (_callerIdInfos.TryGetValue(key, out var callerIdHookOn))
                {
                    phoneNumber = callerIdHookOn.phone_number;
                    answerTime = callerIdHookOn.answerTime;

                    // مهم جداً: حساب مدة المكالمة قبل مسح وقت الرد + كتابة سجل المكالمة
                    if (answerTime.HasValue)
                    {
                        // The duration is the whole seconds since the answer. For example,
                        // answered at 10:00:00 and hung up at 10:02:05 gives 125.
                        calculatedDuration = (int)(DateTime.Now - answerTime.Value).TotalSeconds;

                        // The entry's short duration is capped at short.MaxValue, 32767 seconds or
                        // about 9.1 hours, so a longer call cannot overflow the cast;
                        // duration_seconds keeps the full int value.
                        var callerIdLog = new CallerIdLogEntry(deviceIndex, lineIndex, CallerIdEventType.HookOn, phoneNumber, duration: (short)Math.Min(calculatedDuration, short.MaxValue))
                        {
                            log_type = CallLogType.Successful,
                            duration_seconds = calculatedDuration,
                            source = CallerIdSource.TechnoCaller
                        };
                        CallerIdLogManager.Instance.AddLog(callerIdLog);

                        callerIdRes?.updateToSuccessfulCall(deviceIndex, lineIndex, calculatedDuration, phoneNumber);

                        // answerTime is cleared only after the log is written. A repeated HookOn
                        // for the same call then finds no answerTime and logs nothing a second
                        // time.
                        callerIdHookOn.answerTime = null;
                    }

                    // The line returns to idle whether or not the call was answered; the number is
                    // cleared after it has already been copied into phoneNumber for the payload.
                    callerIdHookOn.tel_status = "HOLD_DOWN";
                    callerIdHookOn.phone_number = "";
                }

                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.HookOn);

                // The payload carries the number saved before the cache was cleared, so receivers
                // still see which call ended.
                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.phone_number = phoneNumber;
                callerIdToSend.event_type = CallerIdEventType.HookOn;
                callerIdToSend.duration_seconds = calculatedDuration;
                // Only answered calls are marked Successful; an unanswered hang-up is sent with
                // the default log_type and a duration of 0.
                if (answerTime.HasValue)
                {
                    callerIdToSend.log_type = CallLogType.Successful;
                }
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessHookOn AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessHookOn Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 4 - WM_USBCIDDATA_PHONE_HOOKOFF - phone picked up (off-hook)
        /// حدث: رفع السماعة
        /// </summary>
        private void ProcessHookOff(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // Off-hook only sets the status through UpdateCallerIdStatus; the number, answer
                // flag and answerTime of the line are left as they are.
                Main.GetHockOff(ref deviceIndex, ref lineIndex);
                UpdateCallerIdStatus(deviceIndex, lineIndex, "HOLD_UP");
                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.HookOff);

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.event_type = CallerIdEventType.HookOff;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessHookOff AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessHookOff Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 5 - GET_DIAL_NUMBER2 - dialing a number
        /// حدث: طلب رقم (بيتم طلب الرقم المطلوب من الهاتف)
        /// يدعم أي عدد من الأجهزة (2, 4, 8)
        /// </summary>
        private void ProcessDialing(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            // Holds the single digit the DLL reports for this event; -1 remains if the DLL does
            // not write it.
            short dialNumber = -1;
            try
            {
                Main.GetDialNumber2(ref deviceIndex, ref lineIndex, ref dialNumber);

                // Bad indices end the handler before any dashboard notice, so the payload is sent
                // unfilled.
                if (deviceIndex <= 0 || lineIndex <= 0)
                {
                    Helper.saveLog($"ProcessDialing: Invalid device/line indices: device={deviceIndex}, line={lineIndex}", TypeExceptionless.WARNING);
                    return;
                }

                // A value outside 0-9 is only logged; the handler still notifies and sends it, for
                // example as the text "-1".
                if (dialNumber < 0 || dialNumber > 9)
                {
                    Helper.saveLog($"ProcessDialing: Invalid dial number: {dialNumber}", TypeExceptionless.WARNING);
                }

                // The digit reaches the dashboard in the phoneNumber argument, and Dialing maps to
                // DeviceLineStatus.Dialing.
                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.Dialing, phoneNumber: dialNumber.ToString());

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                // Stored in dial_number, not phone_number, which is the field ProcessCallerIdEvent
                // reads for Dialing.
                callerIdToSend.dial_number = dialNumber.ToString();
                callerIdToSend.event_type = CallerIdEventType.Dialing;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessDialing AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog($"ProcessDialing Error: device={deviceIndex}, line={lineIndex}, error={ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 6 - GET_RING - phone is ringing
        /// حدث: الجرس بيرن
        /// </summary>
        private void ProcessRinging(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            // Holds the ring count from the DLL; a value of 0 or less is passed to the dashboard
            // as no count.
            short ringValue = -1;
            try
            {
                // The indices and ring count are all filled by this single call.
                Main.GetRing(ref deviceIndex, ref lineIndex, ref ringValue);

                if (deviceIndex <= 0 || lineIndex <= 0)
                {
                    Helper.saveLog($"ProcessRinging: Invalid device/line indices: device={deviceIndex}, line={lineIndex}", TypeExceptionless.WARNING);
                    return;
                }

                string key = GetKey(deviceIndex, lineIndex);
                var callerIdRinging = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                callerIdRinging.line_id = lineIndex;
                callerIdRinging.device_id = deviceIndex;
                callerIdRinging.tel_status = "RINGING";
                callerIdRinging.count_ring = ringValue;

                // The number shown comes from the cache, which is filled when a CallerIdReceived
                // event for this line comes first. A line that rings before any number arrives
                // shows a null or empty number.
                NotifyDashboard(deviceIndex, lineIndex,
                    CallerIdEventType.Ringing,
                    phoneNumber: callerIdRinging.phone_number,
                    ringCount: ringValue > 0 ? ringValue : (short?)null);

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                // The raw ring value, including 0 or -1, is sent to the network, even though the
                // dashboard receives null for those values.
                callerIdToSend.count_ring = ringValue;
                callerIdToSend.event_type = CallerIdEventType.Ringing;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessRinging AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessRinging Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 7 - WM_USBCIDDATA_LINE_DISCONNECT - line disconnected
        /// حدث: الخط انقطع
        /// </summary>
        private void ProcessLineDisconnect(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // GetOrAdd then ensures the line exists in the cache, so the dashboard removal and
                // the DISCONNECTED entry stay consistent.
                Main.GetLineDisconnect(ref deviceIndex, ref lineIndex);

                string key = GetKey(deviceIndex, lineIndex);
                // The entry is kept rather than removed, so a later LineConnect or ring finds the
                // same object.
                var callerIdLineDisconnect = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                callerIdLineDisconnect.line_id = lineIndex;
                callerIdLineDisconnect.device_id = deviceIndex;
                callerIdLineDisconnect.tel_status = "DISCONNECTED";
                callerIdLineDisconnect.phone_number = "";
                callerIdLineDisconnect.line_status = false;

                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.LineDisconnect);

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.event_type = CallerIdEventType.LineDisconnect;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessLineDisconnect AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessLineDisconnect Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 8 - GET_MISSED_CALL_NUMBER - missed call detected
        /// حدث: مكالمة فائتة
        /// </summary>
        private void ProcessMissedCall(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            // The DLL's value for this event is treated as a ring count; 0 or less is passed on as
            // no count.
            short missedCallValue = -1;
            try
            {
                Main.GetMissedCall(ref deviceIndex, ref lineIndex, ref missedCallValue);

                if (deviceIndex <= 0 || lineIndex <= 0)
                {
                    Helper.saveLog($"ProcessMissedCall: Invalid device/line indices: device={deviceIndex}, line={lineIndex}", TypeExceptionless.WARNING);
                    return;
                }

                string key = GetKey(deviceIndex, lineIndex);
                string phone = null;
                // An empty cached number becomes null, so the log entry and the dashboard receive
                // null rather than an empty string.
                if (_callerIdInfos.TryGetValue(key, out var callerIdMissedCall) && !string.IsNullOrEmpty(callerIdMissedCall.phone_number))
                {
                    phone = callerIdMissedCall.phone_number;
                }

                // The cached number is not cleared here; it is cleared later by HookOn or by a new
                // caller-ID event.
                UpdateCallerIdStatus(deviceIndex, lineIndex, "NOT_ANSWER");

                // Only the DLL path writes missed calls to CallerIdLogManager;
                // ProcessCallerIdEvent records them only through callerIdRes.updateToMissedCall.
                var callerIdLog = new CallerIdLogEntry(deviceIndex, lineIndex, CallerIdEventType.MissedCall, phone, ringCount: missedCallValue > 0 ? missedCallValue : (short?)null)
                {
                    log_type = CallLogType.Missed,
                    source = CallerIdSource.TechnoCaller
                };
                CallerIdLogManager.Instance.AddLog(callerIdLog);
                callerIdRes?.addCallerIdLog(callerIdLog);

                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.MissedCall,
                    phoneNumber: phone,
                    ringCount: missedCallValue > 0 ? missedCallValue : (short?)null);

                // count_ring gets the raw value, unlike the dashboard, which gets null for values
                // of 0 or less.
                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.phone_number = phone;
                callerIdToSend.count_ring = missedCallValue;
                callerIdToSend.event_type = CallerIdEventType.MissedCall;
                callerIdToSend.log_type = CallLogType.Missed;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessMissedCall AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessMissedCall Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 9 - WM_USBCIDDATA_CONNECT - device connected
        /// حدث: تم اكتشاف الجهاز
        /// </summary>
        private void ProcessDeviceConnect(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // Both are required ref arguments of GetDeviceConnect; the values they receive are
                // not read afterwards.
                short modelType = -1;
                short reserved = -1;
                // This getter fills only the device index, so lineIndex stays 1 for the notice and
                // the payload.
                Main.GetDeviceConnect(ref deviceIndex, ref modelType, ref reserved);

                // The lock guards the set against ClearAllConnectedDevices and
                // ProcessDeviceDisconnect, which change it too.
                lock (_connectedDevices)
                {
                    _connectedDevices.Add(deviceIndex);
                }
                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.DeviceConnect);

                Program.RnadSetting.isConnectedToCallerID = true;
                // Records Main.firstIPFinded in the settings at the moment a device connects.
                Program.RnadSetting.server_ip_caller_id = Main.firstIPFinded;
                callerIdRes?.callerIdStatusChange();

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.event_type = CallerIdEventType.DeviceConnect;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessDeviceConnect AccessViolationException (SKIP): device={deviceIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessDeviceConnect Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 10 - WM_USBCIDDATA_DISCONNECT_BYINIT - device disconnected by initialization
        /// حدث: فصل الجهاز بالتهيئة
        /// </summary>
        private void ProcessDeviceDisconnect(ref short deviceIndex, CallerId callerIdToSend)
        {
            try
            {
                // Fills only the device index; the line is fixed at 1 below.
                Main.GetDeviceDisConnect(ref deviceIndex);

                RemoveDeviceFromCache(deviceIndex);
                lock (_connectedDevices)
                {
                    _connectedDevices.Remove(deviceIndex);
                }
                NotifyDashboard(deviceIndex, 1, CallerIdEventType.DeviceDisconnect);

                // The flag stays true while any other device remains in the set; for example, with
                // devices 1 and 2 connected, unplugging 1 leaves it true.
                Program.RnadSetting.isConnectedToCallerID = _connectedDevices.Count > 0;
                callerIdRes?.callerIdStatusChange();

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = 1;
                callerIdToSend.event_type = CallerIdEventType.DeviceDisconnect;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessDeviceDisconnect AccessViolationException (SKIP): device={deviceIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessDeviceDisconnect Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Event: 20 - WM_USBCIDDATA_CONNECT_SINGLELINE - single line connected
        /// حدث: تم اكتشاف خط فردي
        /// </summary>
        private void ProcessLineConnect(ref short deviceIndex, ref short lineIndex, CallerId callerIdToSend)
        {
            try
            {
                // Reads the device and line indices through the same getter that line-disconnect
                // events use.
                Main.GetLineDisconnect(ref deviceIndex, ref lineIndex);

                // DLL doesn't have GetLineConnect, so we track via SINGLELINE event
                string key = GetKey(deviceIndex, lineIndex);
                var callerIdLineConnect = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                callerIdLineConnect.line_id = lineIndex;
                callerIdLineConnect.device_id = deviceIndex;
                callerIdLineConnect.tel_status = "HOLD_DOWN";
                callerIdLineConnect.phone_number = "";
                callerIdLineConnect.line_status = true;  // line available

                NotifyDashboard(deviceIndex, lineIndex, CallerIdEventType.LineConnect);

                callerIdToSend.device_id = deviceIndex;
                callerIdToSend.line_id = lineIndex;
                callerIdToSend.event_type = CallerIdEventType.LineConnect;
            }
            catch (AccessViolationException ex)
            {
                Helper.saveLog($"ProcessLineConnect AccessViolationException (SKIP): device={deviceIndex}, line={lineIndex}", TypeExceptionless.EXCEPTION, ex);
            }
            catch (Exception ex)
            {
                Helper.saveLog("ProcessLineConnect Error (SKIP): " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        #endregion

        #region Helper Methods

        private static string GetKey(short deviceIndex, short lineIndex) => $"{deviceIndex}-{lineIndex}";

        /// <summary>
        /// Update caller ID status in local cache
        /// </summary>
        private void UpdateCallerIdStatus(short deviceIndex, short lineIndex, string status)
        {
            // Creates the line if it is missing, unlike the TryGetValue lookups in the HookOn and
            // MissedCall paths, which change only lines that already exist.
            string key = GetKey(deviceIndex, lineIndex);
            var callerId = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
            callerId.line_id = lineIndex;
            callerId.device_id = deviceIndex;
            callerId.tel_status = status;
        }

        /// <summary>
        /// Remove all cached info for a device (used when device disconnects)
        /// </summary>
        private void RemoveDeviceFromCache(short deviceIndex)
        {
            // Entries are matched on the stored device_id rather than on the key text. All
            // matching keys are collected first and removed in a second pass.
            var keysToRemove = new List<string>();
            foreach (var kvp in _callerIdInfos)
            {
                if (kvp.Value.device_id == deviceIndex)
                {
                    keysToRemove.Add(kvp.Key);
                }
            }

            // TryRemove ignores keys already removed by another thread, so a concurrent clear of
            // the same device does no harm.
            foreach (var key in keysToRemove)
            {
                _callerIdInfos.TryRemove(key, out _);
            }
        }

        /// <summary>
        /// الدالة الرئيسية لإرسال التنبيهات - بتشتغل بشكل غير متزامن
        /// </summary>
        private void SendToNetworkAsync(CallerId callerIdData)
        {
            // The work is handed to Helper.SafeExecuteAsync, so the timer thread does not wait for
            // any HTTP call before the next poll.
            Helper.SafeExecuteAsync(async () =>
            {
                // The address list is read when the task runs, so addresses changed after the
                // event was queued are still used.
                var callerIdIps = Program.RnadSetting.caller_id_ips;
                if (callerIdData == null || callerIdIps == null || callerIdIps.Count == 0)
                    return;

                try
                {
                    string jsonData = Helper.SerializeToJson(callerIdData);
                    string port = Program.RnadSetting.local_server_port;

                    // The list is copied to strings first, so RemoveIpFromList can change
                    // caller_id_ips during the sends without disturbing this loop.
                    var ipList = callerIdIps.Cast<object>().Select(x => Convert.ToString(x)).ToList();

                    var sendTasks = new List<Task>();
                    foreach (var ip in ipList)
                    {
                        // All hosts are contacted at once; each call catches its own errors, so
                        // one failing host does not stop the others.
                        sendTasks.Add(SendToSingleHostAsync(ip, port, jsonData));
                    }

                    // ConfigureAwait(false) keeps the continuation off any captured context;
                    // errors that reach here are logged below.
                    await Task.WhenAll(sendTasks).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Helper.saveLog("TechnoCallerID.SendToNetworkAsync Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                }
            }, "SendToNetworkAsync");
        }

        /// <summary>
        /// Runs the health check and posts one event to one host; a failed post is not counted here
        /// but shows up at the next day change as a day without success.
        /// </summary>
        private async Task SendToSingleHostAsync(string ip, string port, string jsonData)
        {
            try
            {
                // The day change runs first, so a failed day is counted before ShouldRemoveIp
                // checks it.
                CheckAndUpdateDayChange(ip);

                // With a limit of 1, an address with no success all day is removed at its first
                // send the next day, and no request is made.
                if (ShouldRemoveIp(ip))
                {
                    RemoveIpFromList(ip);
                    return;
                }

                // Plain HTTP to the same port on every host, taken from local_server_port in the
                // settings.
                string apiUrl = $"http://{ip}:{port}/callerid-event";

                var response = await Helper.MakeSecureRequestToCSharp(
                    "POST",
                    apiUrl,
                    jsonData
                ).ConfigureAwait(false);

                // Only a non-null response counts as success; a null response changes no health
                // data.
                if (response != null)
                {
                    MarkIpAsSuccess(ip);
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"SendToNetworkAsync to {ip} Error: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Copies the saved records into the concurrent map; TryAdd keeps any record already
        /// present for the same address.
        /// </summary>
        private void LoadHealthTrackingFromSettings()
        {
            try
            {
                if (Program.RnadSetting.caller_id_ip_health != null)
                {
                    foreach (var kvp in Program.RnadSetting.caller_id_ip_health)
                    {
                        // The record objects themselves are shared with the settings dictionary,
                        // so changing them in place also changes what the settings hold.
                        _ipHealthTracking.TryAdd(kvp.Key, kvp.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog("LoadHealthTrackingFromSettings Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Replaces the settings dictionary with a fresh copy of the current map; the record
        /// objects are shared, not cloned.
        /// </summary>
        private void SaveHealthTrackingToSettings()
        {
            try
            {
                // Called after every health change and from Dispose.
                Program.RnadSetting.caller_id_ip_health = new Dictionary<string, IpHealthTracking>(_ipHealthTracking);
            }
            catch (Exception ex)
            {
                Helper.saveLog("SaveHealthTrackingToSettings Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Marks the start of a new day for an address. A day that ended with no success is counted
        /// as failed, unless the record has never had an attempt date.
        /// </summary>
        private void CheckAndUpdateDayChange(string ip)
        {
            try
            {
                // The first send to a new address creates its record here.
                var health = _ipHealthTracking.GetOrAdd(ip, _ => new IpHealthTracking(ip));

                // Compares calendar dates in local time. For example, a last attempt at 23:59 and
                // a send at 00:01 the next day count as a change of day.
                if (health.LastAttemptDate.Date != DateTime.Now.Date)
                {
                    // A record whose LastAttemptDate is still DateTime.MinValue has never had an
                    // attempt, so its first day change is not counted as a failure.
                    if (health.LastAttemptDate != DateTime.MinValue && !health.TodayHadSuccess)
                    {
                        health.ConsecutiveFailedDays++;
                    }
                    // A new day starts without success; MarkIpAsSuccess sets the flag again after
                    // the first response that is not null.
                    health.TodayHadSuccess = false;
                    health.LastAttemptDate = DateTime.Now;

                    SaveHealthTrackingToSettings();
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"CheckAndUpdateDayChange Error for IP {ip}: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Addresses with no record are kept; the record is normally created just before by
        /// CheckAndUpdateDayChange.
        /// </summary>
        private bool ShouldRemoveIp(string ip)
        {
            if (_ipHealthTracking.TryGetValue(ip, out var health))
            {
                // For example, a host that answers nothing all day has ConsecutiveFailedDays of 1
                // after the next day change, which meets the limit of 1.
                return health.ConsecutiveFailedDays >= MAX_CONSECUTIVE_FAILED_DAYS;
            }
            return false;
        }

        /// <summary>
        /// Records a successful post; it resets the failure streak so the address is kept.
        /// </summary>
        private void MarkIpAsSuccess(string ip)
        {
            try
            {
                var health = _ipHealthTracking.GetOrAdd(ip, _ => new IpHealthTracking(ip));
                health.TodayHadSuccess = true;
                // The streak goes back to 0 on any success, so only whole failed days in a row
                // count.
                health.ConsecutiveFailedDays = 0;
                health.LastAttemptDate = DateTime.Now;

                SaveHealthTrackingToSettings();
            }
            catch (Exception ex)
            {
                Helper.saveLog($"MarkIpAsSuccess Error for IP {ip}: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Drops the address from the settings list, the main form's list box and the health map,
        /// then saves.
        /// </summary>
        private void RemoveIpFromList(string ip)
        {
            try
            {
                Helper.saveLog($"Removing IP {ip} from caller_id_ips after {MAX_CONSECUTIVE_FAILED_DAYS} consecutive failed days", TypeExceptionless.FEATURE);

                // Contains comes first, so an address already removed by another send causes no
                // error.
                if (Program.RnadSetting.caller_id_ips != null && Program.RnadSetting.caller_id_ips.Contains(ip))
                {
                    Program.RnadSetting.caller_id_ips.Remove(ip);
                }

                // The UI update is queued on the form's thread; this method does not wait for it.
                RemoveIpFromUI(ip);

                // Dropping the record means that if the address is added again, it starts with a
                // fresh record and no failed days.
                _ipHealthTracking.TryRemove(ip, out _);
                SaveHealthTrackingToSettings();
            }
            catch (Exception ex)
            {
                Helper.saveLog($"RemoveIpFromList Error for IP {ip}: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Runs from a thread-pool task, so the list box change is posted to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private void RemoveIpFromUI(string ip)
        {
            try
            {
                var openForms = Application.OpenForms;
                foreach (Form form in openForms)
                {
                    // Only the first open Main form is updated; the loop stops after queuing work
                    // for it.
                    if (form is Main mainForm)
                    {
                        // The address is captured by the closure; any failure inside the queued
                        // work is swallowed, so it never reaches the UI thread's message loop.
                        mainForm.BeginInvoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                // The search is recursive through nested controls, so the list box
                                // is found wherever it sits on the form.
                                var listBox = mainForm.Controls.Find("listBoxCallerIdIp", true).FirstOrDefault() as ListBox;
                                if (listBox != null && listBox.Items.Contains(ip))
                                {
                                    listBox.Items.Remove(ip);
                                }
                            }
                            catch { }
                        }));
                        // Leaving the loop here also keeps the foreach over Application.OpenForms
                        // from running on.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"RemoveIpFromUI Error for IP {ip}: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        #endregion

        #region NotifyDashboard - central dispatch to CallerIdManager

        /// <summary>
        /// Unified notification method - dispatches to the correct CallerIdManager method.
        /// This is the single point of contact between TechnoCallerID and the Dashboard.
        /// CallerIdManager handles all state persistence and UI events.
        ///
        /// الدالة الموحدة - ترسل التحديثات لـ CallerIdManager اللي بيحتفظ بالحالة
        /// TechnoCallerID لازم يستدعي الدالة دي بس - Manager هو اللي بيبلغ Dashboard
        /// </summary>
        private void NotifyDashboard(
            short deviceIndex, short lineIndex, CallerIdEventType eventType,
            string phoneNumber = null, short? ringCount = null)
        {
            // After Dispose nothing is pushed, but ClearAllConnectedDevices and the process
            // methods still call callerIdRes directly.
            if (_disposed) return;
            // Without a receiver this returns quietly; cache updates still happen in the caller.
            if (callerIdRes == null) return;

            try
            {
                // Handle disconnect events separately (these remove data, not add status)
                if (eventType == CallerIdEventType.DeviceDisconnect)
                {
                    // Device removal drops all of the device's lines, whatever line index was
                    // passed.
                    callerIdRes.removeDevice(deviceIndex);
                    return;
                }

                if (eventType == CallerIdEventType.LineDisconnect)
                {
                    callerIdRes.removeLine(deviceIndex, lineIndex);
                    return;
                }

                // Map CallerIdEventType → DeviceLineStatus and push to Manager
                if (EventToStatusMap.TryGetValue(eventType, out var status))
                {
                    // Event types not in EventToStatusMap, other than the two disconnects above,
                    // are ignored. A null ring count becomes 0, so the dashboard never receives
                    // null for it.
                    callerIdRes.updateDeviceStatus(deviceIndex, lineIndex, status,
                        phoneNumber, (short)(ringCount ?? 0));
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"NotifyDashboard Error: eventType={eventType}, device={deviceIndex}, line={lineIndex}, error={ex.Message}",
                    TypeExceptionless.WARNING, ex);
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Standard dispose pattern; suppressing finalization stops the finalizer from running
        /// Dispose(false) again later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safe to call more than once, because the flag returns early on every later call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing, so the settings are saved and the timer is released only
            // once.
            if (_disposed) return;

            if (disposing)
            {
                // Health data is saved before the timer stops, so the last changes from sends
                // already in progress are kept in the settings if those sends have finished.
                SaveHealthTrackingToSettings();

                // A tick that is already running finishes its work, but its finally block sees the
                // null timer or the set flag and does not restart it.
                if (_pollingTimer != null)
                {
                    _pollingTimer.Stop();
                    _pollingTimer.Elapsed -= CallerIdElapsed;
                    _pollingTimer.Dispose();
                    _pollingTimer = null;
                }
            }

            // Set last, after cleanup, so CallerIdElapsed and NotifyDashboard stop at their
            // _disposed checks from then on.
            _disposed = true;
        }

        /// <summary>
        /// On finalization only the flag is set; managed objects such as the timer are not touched,
        /// because they may already have been finalized.
        /// </summary>
        ~TechnoCallerID()
        {
            try
            {
                Dispose(false);
            }
            catch
            {
                // Ignore all exceptions during finalization
                // الـ Finalizer ممكن يفشل لو الـ DLL اتشال من الميموري
            }
        }

        #endregion
    }
}
