using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using BrariTia.Model;
using Exceptionless;

namespace BrariTia.myClass
{
    /// Wrapper class for POS_CIDR.dll caller ID device.
    public partial class POSCallerID
    {
        /// Mapping from CallerIdEventType to DeviceLineStatus for dashboard updates.
        private static readonly Dictionary<CallerIdEventType, DeviceLineStatus> EventToStatusMap = new Dictionary<CallerIdEventType, DeviceLineStatus>
        {
            { CallerIdEventType.DeviceConnect, DeviceLineStatus.Connected },
            { CallerIdEventType.LineConnect, DeviceLineStatus.Connected },
            { CallerIdEventType.HookOff, DeviceLineStatus.HookOff },
            { CallerIdEventType.Answering, DeviceLineStatus.Answering },
            { CallerIdEventType.CallerIdReceived, DeviceLineStatus.Ringing },
            { CallerIdEventType.Ringing, DeviceLineStatus.Ringing },
            { CallerIdEventType.HookOn, DeviceLineStatus.HookOn },
            { CallerIdEventType.MissedCall, DeviceLineStatus.MissedCall },
            { CallerIdEventType.Dialing, DeviceLineStatus.Dialing }
        };
        /// Callback function for CIDR event notifications.
        private void OnCIDREvent(int line, string msg)
        {
            // Dispose sets _disposed before anything else, so events that arrive during or after
            // disposal are dropped here.
            if (_disposed) return;
            // Every handler runs inside this try, so no exception escapes the callback back into
            // the native library; errors are only logged.
            try
            {
                // System messages (line == 0)
                if (line == 0)
                {
                    ProcessSystemMessage(msg);
                    return;
                }

                // Line numbers start at 1 and match the LineInfo keys and the "POS-1-<line>" keys
                // in _callerIdInfos.
                ProcessLineEvent(line, msg);
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: OnCIDREvent Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Handle system-level messages (device connect/disconnect, initialization).
        /// </summary>
        private void ProcessSystemMessage(string msg)
        {
            // Device initialized or connection established
            // Build device connect messages for each detected line
            if (CIDR.CIDR_GetInfo(out _dllInfo, out _totalLines))
            {
                // Send DEVICE_CONNECT for each detected line
                for (int i = 1; i <= _totalLines; i++)
                {
                    // Initialize line tracker if not exists
                    _lineInfos.GetOrAdd(i, _ => new LineInfo { LineIndex = i, State = LineState.Idle });

                    // Create connect message for this line
                    var callerId = new CallerId
                    {
                        timestamp = DateTime.Now,
                        device_id = 1,
                        line_id = (short)i,
                        event_type = CallerIdEventType.DeviceConnect
                    };

                    // Notify the dashboard
                    NotifyDashboard(1, (short)i, CallerIdEventType.DeviceConnect);

                    // Send to network
                    SendToNetworkAsync(callerId);
                }

                // _connectedLines is a plain HashSet that is also changed by
                // ProcessDeviceDisconnected on the callback thread, so every change to it is made
                // under this lock.
                lock (_connectedLines)
                {
                    // Lines are numbered 1 to _totalLines. If the device reports 0 lines, nothing
                    // is added, but the connected flag below is still set to true.
                    for (int j = 1; j <= _totalLines; j++)
                        _connectedLines.Add(j);
                }

                Program.RnadSetting.isConnectedToPOSCallerId = true;
                callerIdRes?.callerIdStatusChange();
            }
        }

        /// <summary>
        /// Handle line-specific events.
        /// Event codes:
        /// Q = Device disconnected, X = Line disconnected
        /// F = HOOK_OFF, N = HOOK_ON, C = Caller ID data
        /// D = Dialed DTMF digit, R = Ringing
        /// </summary>
        private void ProcessLineEvent(int line, string msg)
        {
            // A null or empty message is dropped before any state changes, and nothing is posted
            // to the network.
            if (string.IsNullOrEmpty(msg)) return;

            // Parse the message type (first character)
            string msgType = msg.Substring(0, 1);

            // Get or create line info
            var lineInfo = _lineInfos.GetOrAdd(line, _ => new LineInfo { LineIndex = line, State = LineState.Idle });

            // Build common CallerId fields
            var callerIdToSend = new CallerId
            {
                timestamp = DateTime.Now,
                device_id = 1, // only one device
                line_id = (short)line
            };

            // The first character selects the handler; the rest of the message is
            // handler-specific. For example, "R3" goes to ProcessRing with a ring count of 3, and
            // "C5551234" goes to ProcessCallerIdReceived with that number.
            switch (msgType)
            {
                case "Q":
                    // Device disconnected completely
                    ProcessDeviceDisconnected(line, lineInfo, callerIdToSend);
                    break;
                case "X":
                    // Individual line connection drop
                    ProcessLineDisconnected(line, lineInfo, callerIdToSend);
                    break;
                case "F":
                    ProcessHookOff(line, lineInfo, callerIdToSend);
                    break;
                case "N":
                    ProcessHookOn(line, msg, lineInfo, callerIdToSend);
                    break;
                case "C":
                    ProcessCallerIdReceived(line, msg, lineInfo, callerIdToSend);
                    break;
                case "D":
                    ProcessDialedDTMF(line, msg, lineInfo, callerIdToSend);
                    break;
                case "R":
                    // Ringing
                    ProcessRing(line, msg, lineInfo, callerIdToSend);
                    break;
                // An unknown code returns before SendToNetworkAsync, so it changes no state and
                // posts nothing. LineInfo may already have been created by the GetOrAdd above.
                default:
                    return; // Unknown event type, skip
            }

            // Send to network
            SendToNetworkAsync(callerIdToSend);
        }

        /// Handle device disconnect event (Q message).
        private void ProcessDeviceDisconnected(int line, LineInfo lineInfo, CallerId callerIdToSend)
        {
            // A Q event removes only this line from _connectedLines. The device-wide connected
            // flag is cleared only when the set becomes empty.
            lineInfo.State = LineState.Disconnected;
            StopRecordingIfActive(line, lineInfo);
            lock (_connectedLines) { _connectedLines.Remove(line); }
            callerIdToSend.event_type = CallerIdEventType.DeviceDisconnect;

            // Notify the dashboard
            NotifyDashboard(1, (short)line, CallerIdEventType.DeviceDisconnect);

            if (_connectedLines.Count == 0)
            {
                Program.RnadSetting.isConnectedToPOSCallerId = false;
                callerIdRes?.callerIdStatusChange();
            }
        }

        /// Handle line disconnect event (X message).
        private void ProcessLineDisconnected(int line, LineInfo lineInfo, CallerId callerIdToSend)
        {
            // An X event marks the line disconnected and blanks its stored entry. Unlike Q, it
            // leaves _connectedLines and the device-wide flag untouched.
            lineInfo.State = LineState.Disconnected;
            StopRecordingIfActive(line, lineInfo);
            // Update line-specific status in _callerIdInfos dictionary
            string key = GetKey(1, (short)line);
            // GetOrAdd creates the entry if the line has never been seen, so the dashboard-facing
            // record always exists after a disconnect.
            var existing = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
            existing.line_id = (short)line;
            existing.device_id = 1;
            existing.tel_status = "DISCONNECTED";
            existing.phone_number = "";
            existing.line_status = false;


            callerIdToSend.event_type = CallerIdEventType.LineDisconnect;

            // Notify the dashboard
            NotifyDashboard(1, (short)line, CallerIdEventType.LineDisconnect);
        }

        /// Handle HOOK_OFF event -- handset picked up.
        /// Sets isAnswring = true for the specific line when a ringing call is answered.
        private void ProcessHookOff(int line, LineInfo lineInfo, CallerId callerIdToSend)
        {
            // HookOff is set first and is replaced by InCall only when the pick-up answers a
            // ringing call.
            lineInfo.State = LineState.HookOff;

            // A pick-up counts as answering only if caller ID data arrived (PhoneNumber set) and
            // ringing started. A line that rang without a C event, or a pick-up to dial out, takes
            // the plain HOOK_OFF branch.
            bool answeringCall = !string.IsNullOrEmpty(lineInfo.PhoneNumber) && lineInfo.RingStartTime.HasValue;

            if (answeringCall)
            {
                // ProcessHookOn uses AnswerTime to decide that a call succeeded and to measure its
                // length.
                lineInfo.AnswerTime = DateTime.Now;
                lineInfo.State = LineState.InCall;

                if (_autoRecord)
                {
                    // Recording starts only when auto-record is on (SetAutoRecord); otherwise
                    // RecordingFilePath keeps whatever value it held before.
                    StartRecording(line, lineInfo);
                }

                string key = GetKey(1, (short)line);
                var existing = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                existing.line_id = (short)line;
                existing.device_id = 1;
                existing.tel_status = "ANSWERING";
                existing.isAnswring = true;
                existing.answerTime = DateTime.Now;

                callerIdToSend.event_type = CallerIdEventType.Answering;

                // Notify the dashboard
                NotifyDashboard(1, (short)line, CallerIdEventType.Answering);
            }
            else
            {
                // A plain pick-up sets tel_status to HOLD_UP and leaves phone_number and
                // isAnswring as they were.
                string key = GetKey(1, (short)line);
                var existing = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
                existing.line_id = (short)line;
                existing.device_id = 1;
                existing.tel_status = "HOLD_UP";

                callerIdToSend.event_type = CallerIdEventType.HookOff;

                // Notify the dashboard
                NotifyDashboard(1, (short)line, CallerIdEventType.HookOff);
            }
        }

        /// <summary>
        /// Handle HOOK_ON event -- handset put back on the hook.
        /// Logs a successful call if it was answered, otherwise a missed call
        /// if the line rang with a caller ID.
        /// </summary>
        private void ProcessHookOn(int line, string msg, LineInfo lineInfo, CallerId callerIdToSend)
        {
            string dialNumber = "";

            // Expected form is "N<line>D<digits>". Example: "N2D0555" gives dIdx 2; "2" parses as
            // a number and dialNumber becomes "0555". If the text between N and D is not numeric,
            // Convert throws, the catch runs and dialNumber stays empty.
            try
            {
                // Extract dialed number after "N<line>D"
                int dIdx = msg.IndexOf("D");
                // If there is no D, or D comes right after N, no dialed number is taken.
                if (dIdx > 1)
                {
                    Convert.ToInt32(msg.Substring(1, dIdx - 1));
                    dialNumber = msg.Substring(dIdx + 1);
                }
            }
            catch { }

            // Recording stops before the log is built. RecordingFilePath stays on lineInfo and is
            // passed into the successful-call log below.
            StopRecordingIfActive(line, lineInfo);

            string key = GetKey(1, (short)line);
            // The number is captured here because lineInfo is reset further down, but the network
            // post still needs it.
            string phoneNum = lineInfo.PhoneNumber;

            int durSec = 0;
            // If AnswerTime is set, the call was answered. The duration is the whole seconds from
            // pick-up until now.
            if (lineInfo.AnswerTime != null)
            {
                durSec = (int)(DateTime.Now - lineInfo.AnswerTime.Value).TotalSeconds;
                // The constructor takes a short, so the duration passed to it is capped at 32767;
                // duration_seconds keeps the full value. Example: 40000 s goes in as 32767, but
                // duration_seconds is 40000.
                var successLog = new CallerIdLogEntry((short)1, (short)line, CallerIdEventType.HookOn,
                    phoneNum, null, (short)Math.Min(durSec, 32767))
                {
                    log_type = CallLogType.Successful,
                    duration_seconds = durSec,
                    source = CallerIdSource.POSCallerID,
                    recording_path = lineInfo.RecordingFilePath
                };
                CallerIdLogManager.Instance.AddLog(successLog);
                callerIdRes?.updateToSuccessfulCall((short)1, (short)line, durSec, phoneNum, CallerIdSource.POSCallerID, lineInfo.RecordingFilePath);

                callerIdToSend.log_type = CallLogType.Successful;
            }
            else if (lineInfo.RingStartTime != null && !string.IsNullOrEmpty(lineInfo.PhoneNumber))
            {
                var missedLog = new CallerIdLogEntry((short)1, (short)line, CallerIdEventType.MissedCall,
                    phoneNum, (short)lineInfo.RingCount)
                {
                    log_type = CallLogType.Missed,
                    source = CallerIdSource.POSCallerID
                };
                CallerIdLogManager.Instance.AddLog(missedLog);
                callerIdRes?.updateToMissedCall((short)1, (short)line, phoneNum);

                NotifyDashboard(1, (short)line, CallerIdEventType.MissedCall, phoneNum, (short?)lineInfo.RingCount);
            }

            // Only an existing entry is updated; this handler does not create one.
            if (_callerIdInfos.TryGetValue(key, out CallerId existing))
            {
                existing.tel_status = "HOLD_DOWN";
                existing.phone_number = "";
                existing.answerTime = null;
            }

            // Per-call fields are reset so the next ring starts fresh. LastRingTime is not cleared
            // here, but CheckRingTimeouts acts only on lines in the Ringing state, so the old
            // value has no effect.
            lineInfo.State = LineState.Idle;
            lineInfo.PhoneNumber = null;
            lineInfo.RingStartTime = null;
            lineInfo.AnswerTime = null;
            lineInfo.RingCount = 0;

            // The outgoing event carries the captured number, the duration (0 if unanswered) and
            // any dialed digits.
            callerIdToSend.event_type = CallerIdEventType.HookOn;
            callerIdToSend.phone_number = phoneNum;
            callerIdToSend.duration_seconds = durSec;
            callerIdToSend.dial_number = dialNumber;

            // Notify the dashboard
            NotifyDashboard(1, (short)line, CallerIdEventType.HookOn);
        }

        /// <summary>
        /// Handle CALLER_ID_RECEIVED event -- phone activated with caller ID.
        /// </summary>
        private void ProcessCallerIdReceived(int line, string msg, LineInfo lineInfo, CallerId callerIdToSend)
        {
            string phoneNumber = "";

            try
            {
                // Extract phone number after C (and optional name)
                int delimIdx = msg.IndexOf(",");
                // Expected form is "C<number>[,<name>]". Example: "C5551234,ABC" gives "5551234";
                // "C5551234" with no comma takes everything after C. The name part is read into a
                // local variable and used no further.
                if (delimIdx > 1)
                {
                    phoneNumber = msg.Substring(1, delimIdx - 1);
                    string callerName = msg.Substring(delimIdx + 1);
                }
                else
                {
                    phoneNumber = msg.Substring(1);
                }
            }
            catch { }

            // Normalize phone number format
            phoneNumber = Helper.fixPhoneNumber(phoneNumber);

            // State becomes Ringing only after caller ID data arrives. This is the only way a line
            // becomes eligible for the ring timeout.
            lineInfo.PhoneNumber = phoneNumber;
            lineInfo.State = LineState.Ringing;
            // Refreshing LastRingTime on each C or R event pushes the missed-call timeout back.
            lineInfo.LastRingTime = DateTime.Now;
            // RingStartTime is set only once per call, so repeated C or R events keep the first
            // time.
            if (lineInfo.RingStartTime == null)
                lineInfo.RingStartTime = DateTime.Now;

            // Update local tracking
            string key = GetKey(1, (short)line);
            var existing = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
            existing.line_id = (short)line;
            existing.device_id = 1;
            existing.tel_status = "RINGING";
            existing.phone_number = phoneNumber;
            // isAnswring is reset so a new ringing call does not show as answered from an earlier
            // call.
            existing.isAnswring = false;

            if (lastPhoneNumber != phoneNumber)
            {
                lastPhoneNumber = phoneNumber;
            }
            // An Incoming log entry is written for every C event, including repeats for the same
            // call.
            var log = new CallerIdLogEntry((short)1, (short)line, CallerIdEventType.CallerIdReceived, phoneNumber)
            {
                log_type = CallLogType.Incoming,
                source = CallerIdSource.POSCallerID
            };
            CallerIdLogManager.Instance.AddLog(log);
            callerIdRes?.addCallerIdLog(log);

            callerIdToSend.event_type = CallerIdEventType.CallerIdReceived;
            callerIdToSend.phone_number = phoneNumber;
            callerIdToSend.log_type = CallLogType.Incoming;
        }

        /// <summary>
        /// Handle DIALED_DTMF event -- number dialing after HOOK_OFF.
        /// Tracks digits dialed individually for dashboard display.
        /// </summary>
        private void ProcessDialedDTMF(int line, string msg, LineInfo lineInfo, CallerId callerIdToSend)
        {
            string dialedDigit = "";

            try
            {
                // Only the character after D is taken: "D7" gives "7". A one-character message
                // throws, leaving the digit empty. LineInfo is not touched.
                dialedDigit = msg.Substring(1, 1);
            }
            catch { }

            callerIdToSend.event_type = CallerIdEventType.Dialing;
            callerIdToSend.dial_number = dialedDigit;

            // Notify the dashboard
            NotifyDashboard(1, (short)line, CallerIdEventType.Dialing, dialedDigit);
        }

        /// <summary>
        /// Handle RINGING event -- ring burst detected.
        /// </summary>
        private void ProcessRing(int line, string msg, LineInfo lineInfo, CallerId callerIdToSend)
        {
            int ringCount = 0;

            try
            {
                // The ring count is read from the text after R. Non-numeric text leaves it at 0.
                ringCount = Convert.ToInt32(msg.Substring(1));
            }
            catch { }

            // The count is overwritten with the device's value, not incremented.
            lineInfo.RingCount = ringCount;
            lineInfo.LastRingTime = DateTime.Now;
            // A ring sets the timing fields but not State. A line that rings without caller ID
            // data therefore never reaches the Ringing state and is never timed out.
            if (lineInfo.RingStartTime == null)
                lineInfo.RingStartTime = DateTime.Now;

            string key = GetKey(1, (short)line);
            var existing = _callerIdInfos.GetOrAdd(key, _ => new CallerId());
            existing.line_id = (short)line;
            existing.device_id = 1;
            existing.tel_status = "RINGING";
            existing.count_ring = (short)ringCount;

            callerIdToSend.event_type = CallerIdEventType.Ringing;
            callerIdToSend.count_ring = ringCount;
            // PhoneNumber is null if no C event has arrived yet for this call.
            callerIdToSend.phone_number = lineInfo.PhoneNumber;

            // Notify the dashboard
            NotifyDashboard(1, (short)line, CallerIdEventType.Ringing, lineInfo.PhoneNumber, (short)ringCount);
        }

        /// <summary>
        /// Ensure the recording directory exists.
        /// </summary>
        private void EnsureRecordingDirectoryExists()
        {
            // Failures are logged, not thrown, so the constructor always completes. Recording then
            // depends on CIDR_SaveLine handling a missing folder.
            try
            {
                if (!Directory.Exists(_recordingPath))
                {
                    Directory.CreateDirectory(_recordingPath);
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"POSCallerID: Failed to create recording directory: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Start recording audio for a line (called on HOOK_OFF).
        /// </summary>
        private void StartRecording(int line, LineInfo lineInfo)
        {
            try
            {
                // The file name comes from the current time and the line, formatted as
                // yyyy-MM-dd-HH-mm-ss_Line<n>.mp3 (see GetRecordingPath).
                string recordingFilePath = GetRecordingPath(line, DateTime.Now);
                lineInfo.RecordingFilePath = recordingFilePath;
                // The flag is set before the native call. If that call throws,
                // StopRecordingIfActive will still attempt a stop later.
                lineInfo.IsRecording = true;

                // A file path starts saving the line. StopRecordingIfActive calls the same
                // function with an empty path to stop it.
                CIDR.CIDR_SaveLine((int)line, recordingFilePath, "");
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: StartRecording Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Stop recording audio for a line (called on HOOK_ON).
        /// </summary>
        private void StopRecordingIfActive(int line, LineInfo lineInfo)
        {
            // The flag prevents a stop call for lines that never started recording, such as
            // unanswered calls or calls with auto-record off.
            if (lineInfo.IsRecording)
            {
                try
                {
                    CIDR.CIDR_SaveLine((int)line, "", "");
                    // The flag is cleared only after the native stop succeeds, so a failed stop is
                    // tried again on the next hook-on, disconnect or Dispose.
                    lineInfo.IsRecording = false;
                }
                catch (Exception ex)
                {
                    Helper.saveLog("POSCallerID: StopRecording Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                }
            }
        }

        /// <summary>
        /// Get the list of recording files.
        /// </summary>
        public List<string> GetRecordingFiles()
        {
            try
            {
                // Only .mp3 files directly inside the recording folder are listed. A missing
                // folder or any error returns an empty list.
                if (Directory.Exists(_recordingPath))
                {
                    return Directory.GetFiles(_recordingPath, "*.mp3").ToList();
                }
            }
            catch { }
            return new List<string>();
        }

        private static string GetKey(short deviceIndex, short lineIndex)
        {
            return $"POS-{deviceIndex}-{lineIndex}";
        }

        /// <summary>
        /// Periodically check all lines for expired ring timeouts.
        /// If a line has been in RING state for more than RING_TIMEOUT_SECONDS
        /// with no new events, treat it as a missed call.
        /// </summary>
        private void CheckRingTimeouts(object state)
        {
            // This runs on a thread-pool thread every RING_CHECK_INTERVAL_MS. It stops acting once
            // Dispose has set _disposed.
            if (_disposed) return;

            try
            {
                DateTime now = DateTime.Now;
                TimeSpan timeout = TimeSpan.FromSeconds(RING_TIMEOUT_SECONDS);

                foreach (var kvp in _lineInfos)
                {
                    int line = kvp.Key;
                    LineInfo lineInfo = kvp.Value;

                    // Only lines that received caller ID data and are still Ringing are checked.
                    // Answering (InCall), hook-on (Idle) or a disconnect takes a line out of
                    // consideration.
                    if (lineInfo.State != LineState.Ringing) continue;
                    if (lineInfo.LastRingTime == null) continue;
                    if (string.IsNullOrEmpty(lineInfo.PhoneNumber)) continue;

                    // The comparison is strict. Example: last C/R event at t=0 and a check at t=8
                    // s does not fire (not more than 8 s); the check at t=10 s does. A missed call
                    // is therefore reported about 8 to 10 seconds after the last ring.
                    if (now - lineInfo.LastRingTime.Value > timeout)
                    {
                        // Number and ring count are captured before the reset below clears them.
                        string phone = lineInfo.PhoneNumber;
                        int rings = lineInfo.RingCount;

                        var timeoutLog = new CallerIdLogEntry((short)1, (short)line, CallerIdEventType.MissedCall,
                            phone, (short)rings)
                        {
                            log_type = CallLogType.Missed,
                            source = CallerIdSource.POSCallerID
                        };
                        CallerIdLogManager.Instance.AddLog(timeoutLog);
                        callerIdRes?.updateToMissedCall((short)1, (short)line, phone);

                        NotifyDashboard(1, (short)line, CallerIdEventType.MissedCall, phone, (short?)rings);

                        string key = GetKey(1, (short)line);
                        if (_callerIdInfos.TryGetValue(key, out CallerId existing))
                        {
                            existing.tel_status = "HOLD_DOWN";
                            existing.phone_number = "";
                        }

                        // LastRingTime is cleared as well, and PhoneNumber becomes null. A later
                        // hook-off on this line is then treated as a plain pick-up, not as
                        // answering this call.
                        lineInfo.State = LineState.Idle;
                        lineInfo.PhoneNumber = null;
                        lineInfo.RingStartTime = null;
                        lineInfo.LastRingTime = null;
                        lineInfo.AnswerTime = null;
                        lineInfo.RingCount = 0;

                        // This event is not produced by ProcessLineEvent, so the outgoing CallerId
                        // is built and posted here.
                        var callerIdToSend = new CallerId
                        {
                            timestamp = DateTime.Now,
                            device_id = 1,
                            line_id = (short)line,
                            event_type = CallerIdEventType.MissedCall,
                            phone_number = phone,
                            log_type = CallLogType.Missed
                        };
                        SendToNetworkAsync(callerIdToSend);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: CheckRingTimeouts Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Notify the dashboard of device/line status changes.
        /// Handles device/line disconnect by calling removeDevice/removeLine.
        /// All other events are converted to DeviceLineStatus and forwarded via updateDeviceStatus.
        /// </summary>
        private void NotifyDashboard(short deviceIndex, short lineIndex,
            CallerIdEventType eventType, string phoneNumber = null, short? ringCount = null)
        {
            // Without a callerIdRes target, every dashboard update is skipped; the network posts
            // and logs elsewhere still happen.
            if (callerIdRes == null) return;

            // Disconnect events handled directly
            if (eventType == CallerIdEventType.DeviceDisconnect)
            {
                // Disconnect events do not appear in EventToStatusMap; they remove the device or
                // line from the dashboard instead of setting a status.
                callerIdRes.removeDevice(deviceIndex);
                return;
            }
            if (eventType == CallerIdEventType.LineDisconnect)
            {
                callerIdRes.removeLine(deviceIndex, lineIndex);
                return;
            }

            // Convert event to status and send
            if (EventToStatusMap.TryGetValue(eventType, out DeviceLineStatus status))
            {
                callerIdRes.updateDeviceStatus(deviceIndex, lineIndex, status, phoneNumber, ringCount ?? 0);
            }
        }
    }
}
