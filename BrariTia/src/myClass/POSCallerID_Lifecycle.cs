/*
 * Shuts the caller ID wrapper down once: it stops the ring-timeout timer, writes IP health
 * tracking back to settings and stops any recordings still running. The event and timer handlers
 * check _disposed, so they do nothing after this. The finalizer path only sets the flags.
 */
using System;
using System.Net.Http;
using System.Threading;
using Exceptionless;

namespace BrariTia.myClass
{
    /// Wrapper class for POS_CIDR.dll caller ID device.
    public partial class POSCallerID
    {
        /// Dispose pattern per C# guidelines.
        /// Disposes of managed and unmanaged resources.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            // _disposed is set first, so a second call returns at once and any callback already on
            // its way is ignored.
            _disposed = true;
            _isInitialized = false;
            if (disposing)
            {
                // Stop the periodic ring timeout timer
                if (_ringTimeoutTimer != null)
                {
                    try
                    {
                        // Setting the timer to Infinite stops further ticks. A tick that is
                        // already running still ends early because _disposed is set.
                        _ringTimeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);
                        _ringTimeoutTimer.Dispose();
                    }
                    catch { }
                    _ringTimeoutTimer = null;
                }

                try
                {
                    // Health tracking is saved here so failure counts are carried over to the next
                    // run through the settings object.
                    SaveHealthTrackingToSettings();
                }
                catch { }

                try
                {
                    foreach (var line in _lineInfos)
                    {
                        StopRecordingIfActive(line.Key, line.Value);
                    }
                }
                catch { }
            }
        }

        ~POSCallerID()
        {
            try
            {
                // Dispose(false) skips the managed cleanup and only sets the flags.
                Dispose(false);
            }
            catch { }
        }
    }
}
