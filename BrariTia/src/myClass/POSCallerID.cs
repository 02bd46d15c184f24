using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using BrariTia.Model;
using Newtonsoft.Json;
using Exceptionless;

namespace BrariTia.myClass
{
    /// Wrapper class for POS_CIDR.dll caller ID device.
    /// Handles multiple lines and tracks events per line.
    public partial class POSCallerID : IDisposable
    {

        /// <summary>
        /// Checked by Initialize, the native callback and the timer, so nothing runs after Dispose.
        /// </summary>
        private bool _disposed;

        // Dictionary to store CallerId objects for each line: Key = device/line key, Value = CallerId
        private readonly ConcurrentDictionary<string, CallerId> _callerIdInfos;

        // Track health status of each IP address
        private readonly ConcurrentDictionary<string, IpHealthTracking> _ipHealthTracking;

        // Per-line state tracking: Key = line index
        private readonly ConcurrentDictionary<int, LineInfo> _lineInfos;

        // Callback delegate kept alive for the native library
        private static CIDR.Callback _callbackPin = null;

        /// <summary>
        /// Set only after the callback is registered. Until then IsConnected returns false without
        /// calling into the native library.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Filled by CIDR_GetInfo and refreshed on every system message. Lines are numbered 1 to
        /// _totalLines.
        /// </summary>
        private int _totalLines;

        // Recording path for call recordings
        private readonly string _recordingPath;

        // Maximum consecutive failed days before removing IP from list
        private const int MAX_CONSECUTIVE_FAILED_DAYS = 1;

        /// <summary>
        /// May be null. Every use goes through a null check, so the class works without a call
        /// panel.
        /// </summary>
        public CallerIdRes callerIdRes;

        // Ring timeout: max duration (seconds) a device can remain in "RINGING" state without new events
        private const int RING_TIMEOUT_SECONDS = 8;

        // How often to check for ring timeout expiry (milliseconds)
        private const int RING_CHECK_INTERVAL_MS = 2000;

        // Timer that periodically checks all lines for expired ring timeouts
        private Timer _ringTimeoutTimer;

        /// <summary>
        /// Holds the number from the most recent caller ID message on any line.
        /// </summary>
        public string lastPhoneNumber = "";
        string _dllInfo = "";
        /// <summary>
        /// Read only when a call is answered. A change affects the next answered call, not one
        /// already recording.
        /// </summary>
        private bool _autoRecord = true;
        // Track which lines are connected (for isDeviceConnected logic)
        private readonly HashSet<int> _connectedLines = new HashSet<int>();


        /// <summary>
        /// Line state tracking for caller ID processing.
        /// </summary>
        private enum LineState
        {
            Idle,       // No call activity
            Ringing,    // Phone is ringing with caller ID
            HookOff,    // Phone picked up (hook off)
            InCall,     // Active call in progress
            Disconnected // Line is disconnected/unavailable
        }

        /// <summary>
        /// Per-line state tracking for caller ID processing.
        /// </summary>
        private class LineInfo
        {
            public int LineIndex { get; set; }
            public string PhoneNumber { get; set; }
            public DateTime? RingStartTime { get; set; }
            public DateTime? LastRingTime { get; set; }
            public DateTime? AnswerTime { get; set; }
            public int RingCount { get; set; }
            public bool IsRecording { get; set; }
            public string RecordingFilePath { get; set; }
            public LineState State { get; set; }
        }

        public POSCallerID()
        {
            _callerIdInfos = new ConcurrentDictionary<string, CallerId>();
            _ipHealthTracking = new ConcurrentDictionary<string, IpHealthTracking>();
            _lineInfos = new ConcurrentDictionary<int, LineInfo>();
            // Program.pathFile must be set before this class is constructed.
            _recordingPath = Path.Combine(Program.pathFile, "callRecorder");

            EnsureRecordingDirectoryExists();
            // Loaded before the first send, so failed-day counts from earlier runs carry over.
            LoadHealthTrackingFromSettings();

            // Start periodic ring timeout checker
            _ringTimeoutTimer = new Timer(CheckRingTimeouts, null, RING_CHECK_INTERVAL_MS, RING_CHECK_INTERVAL_MS);
        }

        /// <summary>
        /// Initialize the POSCallerID device library.
        /// </summary>
        public bool Initialize()
        {
            // A disposed instance cannot be initialised again; create a new one instead.
            if (_disposed) return false;
            // Repeat calls do nothing, so the callback is registered only once.
            if (_isInitialized) return true;

            try
            {
                // Check for dll
                string posCallerIdDllPath = System.IO.Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory, @"dll\CallerId\POS_CIDR.dll");

                // Returning here avoids the load exception in the common case. The
                // DllNotFoundException catch below still covers load failures.
                if (!File.Exists(posCallerIdDllPath))
                {
                    return false;
                }

                // Request device information
                if (!CIDR.CIDR_GetInfo(out _dllInfo, out _totalLines))
                {
                    return false;
                }



                // Register event callback using a static delegate (marshaled once per class lifetime)
                _callbackPin = new CIDR.Callback(OnCIDREvent);
                // The static field keeps the delegate reachable after this method returns, for as
                // long as native code may call it.
                GC.KeepAlive(_callbackPin);
                CIDR.CIDR_RegisterEvent(_callbackPin, 5);

                _isInitialized = true;
                // Set before raising the status change, so the handler reads the new value.
                Program.RnadSetting.isConnectedToPOSCallerId = true;
                callerIdRes?.callerIdStatusChange();
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: Initialize Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                return false;
            }
        }

        /// <summary>
        /// Check if dll is connected.
        /// </summary>
        public bool IsConnected()
        {
            if (!_isInitialized) return false;
            return CIDR.IsDeviceConnected();
        }

        /// <summary>
        /// Get the number of lines detected.
        /// </summary>
        public int GetLineCount()
        {
            return _totalLines;
        }

        /// <summary>
        /// Enable/disable automatic call recording.
        /// </summary>
        public void SetAutoRecord(bool enable)
        {
            _autoRecord = enable;
        }

        /// <summary>
        /// Play back the recorded audio for a specific line directly through the speaker.
        /// </summary>
        public bool PlayLine(int line)
        {
            try
            {
                // A nonzero native result counts as success.
                return CIDR.CIDR_PlayLine((int)line) != 0;
            }
            catch (Exception ex)
            {
                Helper.saveLog("POSCallerID: PlayLine Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                return false;
            }
        }

        /// <summary>
        /// Stop any currently playing audio playback.
        /// </summary>
        public void StopPlaying()
        {
            try
            {
                CIDR.CIDR_PlayLine(0);
            }
            catch { }
        }

        /// <summary>
        /// Build the recording file path for a line and timestamp.
        /// </summary>
        public string GetRecordingPath(int line, DateTime timestamp)
        {
            // Name shape is yyyy-MM-dd-HH-mm-ss_Line3.mp3. Names sort by time, to the second.
            string fileName = $"{timestamp:yyyy-MM-dd-HH-mm-ss}_Line{line}.mp3";
            return Path.Combine(_recordingPath, fileName);
        }

        /// <summary>
        /// Get all call logs for this device.
        /// </summary>
        public Dictionary<string, CallerId> GetCallerIdInfos()
        {
            // A new dictionary, so later keys added to the live map do not appear in it.
            return new Dictionary<string, CallerId>(_callerIdInfos);
        }
    }
}
