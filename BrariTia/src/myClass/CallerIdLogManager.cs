/*
 * Keeps a bounded, oldest-first in-memory list of caller ID entries and persists some of them as
 * pipe-delimited UTF-8 lines in a cache file. AddLog puts each entry in the list and, when saving
 * is enabled and the call is not incoming, also in a pending queue. A thread-pool timer drains
 * that queue every five seconds and appends it to the file. On first use the single instance loads
 * the newest 200 parsable lines back into the list. _lock guards the list and queue, and _fileLock
 * serializes appends with the retention rewrite.
 */
using BrariTia.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace BrariTia.myClass
{
    /// <summary>
    /// Manages caller ID logs with in-memory caching, file persistence, and batch writes
    /// </summary>
    internal sealed class CallerIdLogManager : IDisposable
    {
        #region Singleton Pattern

        /// <summary>
        /// ExecutionAndPublication lets the private constructor run at most once, even when several
        /// threads first touch Instance together; that constructor creates the directory, reads the
        /// file and starts the timer.
        /// </summary>
        private static readonly Lazy<CallerIdLogManager> _instance =
            new Lazy<CallerIdLogManager>(() => new CallerIdLogManager(), LazyThreadSafetyMode.ExecutionAndPublication);

        public static CallerIdLogManager Instance => _instance.Value;

        #endregion

        #region Constants

        private const string LogFileName = "caller_id_log.txt";
        private const int RetentionDays = 7;
        private const int BatchWriteIntervalMs = 5000;
        private const int MaxLogsInMemory = 500;
        /// <summary>
        /// Smaller than MaxLogsInMemory, so after a full load of 200 entries, 300 more fit before
        /// trimming starts.
        /// </summary>
        private const int MaxLogsToLoadOnStartup = 200;

        #endregion

        #region Fields

        /// <summary>
        /// Guards _pendingWrites and _cachedLogs; every read or change of either happens inside it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Serializes appends with the rewrite in CleanupOldLogs. Never taken while holding _lock.
        /// </summary>
        private readonly object _fileLock = new object();
        /// <summary>
        /// Entries waiting for the next append; WritePendingLogs empties it and puts a batch back
        /// after a failed write.
        /// </summary>
        private readonly Queue<CallerIdLogEntry> _pendingWrites;
        /// <summary>
        /// Head is the oldest entry and tail the newest, so trimming removes from the head.
        /// </summary>
        private readonly LinkedList<CallerIdLogEntry> _cachedLogs;
        /// <summary>
        /// First fires 5000 ms after construction and then every 5000 ms, on a thread-pool thread.
        /// </summary>
        private readonly Timer _batchWriteTimer;
        private readonly string _logFilePath;
        /// <summary>
        /// Set only at the end of Dispose, after the final flush; AddLog and WritePendingLogs then
        /// do nothing.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// The timer is created last, so no callback runs before the path is set, the directory
        /// exists and the cache holds the loaded entries.
        /// </summary>
        private CallerIdLogManager()
        {
            _pendingWrites = new Queue<CallerIdLogEntry>();
            _cachedLogs = new LinkedList<CallerIdLogEntry>();
            
            _logFilePath = Path.Combine(Program.pathFile, Program.cachePath, LogFileName);
            
            // Ensure directory exists
            var directory = Path.GetDirectoryName(_logFilePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            
            // Load existing logs into cache
            LoadLogsToCache();
            
            // Start batch write timer
            _batchWriteTimer = new Timer(BatchWriteCallback, null, 
                BatchWriteIntervalMs, BatchWriteIntervalMs);
        }

        #endregion


        #region Add/Retrieve Methods

        /// <summary>
        /// Adds a log entry to cache and queues it for the batched file write
        /// Incoming calls are cached in memory but NOT written to file
        /// Only non-incoming calls are persisted to file
        /// </summary>
        public void AddLog(CallerIdLogEntry entry)
        {
            if (entry == null || _disposed) return;

            lock (_lock)
            {
                // Only queue for disk write if:
                // 1. Call history saving is enabled in settings
                // 2. Log type is not Incoming
                if (Program.RnadSetting.isSaveCallerIdLog && entry.log_type != CallLogType.Incoming)
                {
                    // With saving off, or for incoming calls, the entry lives only in memory and
                    // is gone once trimmed or when the process ends.
                    _pendingWrites.Enqueue(entry);
                }

                // Always add to cache (including incoming calls)
                _cachedLogs.AddLast(entry);

                // Trim cache if exceeds max
                while (_cachedLogs.Count > MaxLogsInMemory)
                {
                    // Normally removes one entry at most: with 500 cached, adding one gives 501
                    // and the head is dropped, back to 500.
                    _cachedLogs.RemoveFirst();
                }
            }
        }

        /// <summary>
        /// Gets the most recent logs from cache (oldest first)
        /// </summary>
        public List<CallerIdLogEntry> GetRecentLogs(int count = 100)
        {
            lock (_lock)
            {
                // Reverse, Take, Reverse yields the last count entries in their original order:
                // with 500 cached and count 100, entries 401 to 500, oldest first. A count above
                // the size returns all, and zero or less returns an empty list. ToList copies the
                // list inside the lock, so callers can iterate it freely; the entry objects are
                // shared with the cache.
                return _cachedLogs.Reverse().Take(count).Reverse().ToList();
            }
        }

        /// <summary>
        /// Gets current cached log count
        /// </summary>
        public int CachedLogCount
        {
            get
            {
                lock (_lock)
                {
                    return _cachedLogs.Count;
                }
            }
        }

        #endregion

        #region Cleanup Methods

        /// <summary>
        /// Removes all log entries from cache and file
        /// </summary>
        public void ClearAllLogs()
        {
            try
            {
                lock (_lock)
                {
                    // Clearing the queue discards entries not yet flushed, so they never reach the
                    // file.
                    _pendingWrites.Clear();
                    _cachedLogs.Clear();
                }

                // Delete file
                if (File.Exists(_logFilePath))
                {
                    File.Delete(_logFilePath);
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"CallerIdLogManager.ClearAllLogs Error: {ex.Message}", 
                    TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Removes logs older than RetentionDays
        /// </summary>
        public void CleanupOldLogs()
        {
            try
            {
                // Local time minus seven days: an entry stamped seven days and one minute ago is
                // dropped, one stamped six days ago is kept.
                var cutoffDate = DateTime.Now.AddDays(-RetentionDays);
                
                // When the file is absent this return also skips the cache pruning below.
                if (!File.Exists(_logFilePath)) return;

                // Read all lines, filter, and rewrite
                var tempPath = _logFilePath + ".tmp";
                int removedCount = 0;
                int keptCount = 0;

                // Appends wait on _fileLock, so none can land between the read and the replace.
                lock (_fileLock)
                {
                // Lines stream one at a time into the temporary file, so the whole log is not held
                // in memory here.
                using (var reader = new StreamReader(_logFilePath, Encoding.UTF8))
                using (var writer = new StreamWriter(tempPath, false, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line)) continue;
                        
                        var entry = ParseLogLine(line);
                        // Unparsable and blank lines are dropped; a line whose timestamp matches
                        // neither pattern still parses with the current time and is therefore
                        // kept.
                        if (entry != null && entry.timestamp >= cutoffDate)
                        {
                            writer.WriteLine(line);
                            keptCount++;
                        }
                        else
                        {
                            removedCount++;
                        }
                    }
                }

                // Replace original file
                if (File.Exists(_logFilePath))
                {
                    // File.Move fails when the destination exists, so the original is deleted
                    // first.
                    File.Delete(_logFilePath);
                }
                File.Move(tempPath, _logFilePath);
                }

                // Clean cache as well
                lock (_lock)
                {
                    // Matches are copied to a list first because a LinkedList cannot be changed
                    // while it is being enumerated.
                    var toRemove = _cachedLogs.Where(e => e.timestamp < cutoffDate).ToList();
                    foreach (var item in toRemove)
                    {
                        _cachedLogs.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in the file phase also skips the cache pruning; the failure is only
                // logged.
                Helper.saveLog($"CallerIdLogManager.CleanupOldLogs Error: {ex.Message}", 
                    TypeExceptionless.EXCEPTION, ex);
            }
        }

        #endregion

        #region Batch Write

        /// <summary>
        /// Forces immediate write of all pending logs
        /// </summary>
        public void Flush()
        {
            // Runs the same drain-and-append as the timer, synchronously on the caller's thread.
            WritePendingLogs();
        }

        private void LoadLogsToCache()
        {
            try
            {
                if (!File.Exists(_logFilePath)) return;

                var loadedLogs = new List<CallerIdLogEntry>();
                
                using (var reader = new StreamReader(_logFilePath, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line)) continue;
                        
                        var entry = ParseLogLine(line);
                        if (entry != null)
                        {
                            loadedLogs.Add(entry);
                        }
                    }
                }

                // Get most recent logs
                var recentLogs = loadedLogs
                    .OrderByDescending(e => e.timestamp)
                    .Take(MaxLogsToLoadOnStartup)
                    .Reverse(); // Oldest first for cache order

                // Add to cache without queuing for write
                lock (_lock)
                {
                    // recentLogs is a deferred query, so sorting, keeping the 200 newest and
                    // reversing to oldest first all happen here inside the lock; with 350 valid
                    // lines, the 150 oldest are left out. Loaded entries are not queued, so they
                    // are never appended again.
                    foreach (var entry in recentLogs)
                    {
                        _cachedLogs.AddLast(entry);
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries are added only after the whole file is read, so a read error leaves the
                // cache empty.
                Helper.saveLog($"CallerIdLogManager.LoadLogsToCache Error: {ex.Message}", 
                    TypeExceptionless.EXCEPTION, ex);
            }
        }

        private void BatchWriteCallback(object state)
        {
            WritePendingLogs();
        }

        private void WritePendingLogs()
        {
            if (_disposed) return;

            List<CallerIdLogEntry> logsToWrite;
            lock (_lock)
            {
                if (_pendingWrites.Count == 0) return;
                
                logsToWrite = new List<CallerIdLogEntry>();
                while (_pendingWrites.Count > 0)
                {
                    // The queue moves into a local list and _lock is released before _fileLock is
                    // taken, so the two are never held together and AddLog does not wait on disk
                    // I/O.
                    logsToWrite.Add(_pendingWrites.Dequeue());
                }
            }

            // The StreamWriter opens in append mode and creates the file when it is absent.
            try
            {
                // Append logs to file
                lock (_fileLock)
                using (var writer = new StreamWriter(_logFilePath, true, Encoding.UTF8))
                {
                    foreach (var log in logsToWrite)
                    {
                        // Format: timestamp|device_index|line_index|log_type|phone_number|duration_seconds|source|recording_path
                        var logLine = FormatLogLine(log);
                        writer.WriteLine(logLine);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"CallerIdLogManager.WritePendingLogs Error: {ex.Message}", 
                    TypeExceptionless.EXCEPTION, ex);
                
                // Re-queue logs on failure
                lock (_lock)
                {
                    foreach (var log in logsToWrite)
                    {
                        // A failed batch goes to the back of the queue, behind entries added
                        // during the write, and is retried on the next tick or flush.
                        _pendingWrites.Enqueue(log);
                    }
                }
            }
        }

        #endregion

        #region File Format Helpers

        /// <summary>
        /// Invariant, 24-hour, to the second, with no time-zone marker; ParseLogLine tries this
        /// pattern first.
        /// </summary>
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private string FormatLogLine(CallerIdLogEntry entry)
        {
            char delimiter = '|';
            
            return string.Join(
                delimiter.ToString(),
                entry.timestamp.ToString(DateTimeFormat, CultureInfo.InvariantCulture),
                entry.device_index,
                entry.line_index,
                (int)entry.log_type,
                entry.phone_number ?? "",
                entry.duration_seconds?.ToString() ?? "",
                (int)entry.source,
                entry.recording_path ?? ""
            );
        }

        private CallerIdLogEntry ParseLogLine(string line)
        {
            try
            {
                var parts = line.Split('|');
                // Only timestamp, device, line and type are required; shorter lines return null.
                if (parts.Length < 4) return null;

                DateTime timestamp;
                if (!DateTime.TryParseExact(parts[0], DateTimeFormat,
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
                {
                    // Try alternative format
                    if (!DateTime.TryParseExact(parts[0], "yyyy/MM/dd HH:mm:ss",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
                    {
                        // A timestamp in neither pattern is replaced by the current local time
                        // instead of rejecting the line.
                        timestamp = DateTime.Now; // Fallback
                    }
                }

                // short.Parse throws on a non-numeric or out-of-range index, and the catch turns
                // that into null.
                var entry = new CallerIdLogEntry
                {
                    timestamp = timestamp,
                    device_index = short.Parse(parts[1]),
                    line_index = short.Parse(parts[2])
                };

                // Parse log_type - support both new and legacy values
                int logTypeRaw = int.Parse(parts[3]);
                // Values up to 3 are cast straight to CallLogType. Larger ones are read as
                // CallerIdEventType, with MissedCall mapped to Missed and CallerIdReceived or any
                // other value to Incoming.
                if (logTypeRaw <= 3)
                {
                    entry.log_type = (CallLogType)logTypeRaw;
                }
                else
                {
                    // Legacy event type values
                    switch ((CallerIdEventType)logTypeRaw)
                    {
                        case CallerIdEventType.CallerIdReceived:
                            entry.log_type = CallLogType.Incoming;
                            break;
                        case CallerIdEventType.MissedCall:
                            entry.log_type = CallLogType.Missed;
                            break;
                        default:
                            entry.log_type = CallLogType.Incoming;
                            break;
                    }
                }

                if (parts.Length > 4 && !string.IsNullOrEmpty(parts[4]))
                    entry.phone_number = parts[4];
                
                // An unparsable duration throws and discards the whole line.
                if (parts.Length > 5 && !string.IsNullOrEmpty(parts[5]))
                    entry.duration_seconds = int.Parse(parts[5]);
                
                // Parse source if it is a defined value
                if (parts.Length > 6 && !string.IsNullOrEmpty(parts[6]))
                {
                    int sourceValue;
                    // An unparsable or undefined source leaves entry.source at its default rather
                    // than failing the line.
                    if (int.TryParse(parts[6], out sourceValue) && 
                        Enum.IsDefined(typeof(CallerIdSource), sourceValue))
                    {
                        entry.source = (CallerIdSource)sourceValue;
                    }
                }
                
                if (parts.Length > 7 && !string.IsNullOrEmpty(parts[7]))
                    entry.recording_path = parts[7];

                return entry;
            }
            catch
            {
                // Every parse failure becomes null, and both LoadLogsToCache and CleanupOldLogs
                // drop such lines.
                return null;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            if (_disposed) return;

            // The timer is disposed first so no new tick starts, then the final flush runs while
            // _disposed is still false. Setting the flag before the flush would make
            // WritePendingLogs return without writing.
            _batchWriteTimer?.Dispose();
            
            // Final flush
            WritePendingLogs();

            _disposed = true;
        }

        #endregion
    }
}
