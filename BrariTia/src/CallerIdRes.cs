/*
 * Declares the callbacks that a caller-ID receiver reports to: new log entries, call outcomes and
 * line status changes keyed by device and line index, removal of devices or lines, and a general
 * status-change notice.
 */
using BrariTia.Model;

namespace BrariTia
{
    public interface CallerIdRes
    {
        void addCallerIdLog(CallerIdLogEntry logEntry, bool fromFile = false);
        void updateToSuccessfulCall(short deviceIndex, short lineIndex, int durationSeconds, string phoneNumber);
        void updateToSuccessfulCall(short deviceIndex, short lineIndex, int durationSeconds, string phoneNumber, CallerIdSource source, string recordingPath);
        void updateToMissedCall(short deviceIndex, short lineIndex, string phoneNumber);
        /// <summary>
        /// The phoneNumber and ringCount arguments are optional and default to null and zero.
        /// </summary>
        void updateDeviceStatus(short deviceIndex, short lineIndex, DeviceLineStatus status, string phoneNumber = null, short ringCount = 0);
        void removeDevice(short deviceIndex);
        void removeLine(short deviceIndex, short lineIndex);

        void callerIdStatusChange();
    }
}
