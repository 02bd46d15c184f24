namespace BrariTia.Model
{
    /// <summary>
    /// Numbering starts at 1, so default(CallLogType) (0) is not a named member.
    /// </summary>
    public enum CallLogType
    {
        Incoming = 1,
        Successful = 2,
        Missed = 3
    }

    /// <summary>
    /// Identifies who reported a caller-ID call log entry.
    /// </summary>
    public enum CallerIdSource
    {
        TechnoCaller = 1,
        POSCallerID = 2
    }

    /// <summary>
    /// Describes the state of a caller-id device line.
    /// </summary>
    public enum DeviceLineStatus
    {
        /// <summary>
        /// Connected is 0, so an unset DeviceLineStatus reads as Connected.
        /// </summary>
        Connected = 0,
        HookOff,
        Answering,
        Ringing,
        HookOn,
        MissedCall,
        Dialing
    }

    /// <summary>
    /// The kind of event received from a caller-id device.
    /// </summary>
    public enum CallerIdEventType
    {
        /// <summary>
        /// Numbering starts at 1 and runs on implicitly through DeviceDisconnect (10). LineConnect
        /// jumps to 20, so 11 to 19 are unnamed.
        /// </summary>
        Answering = 1,
        CallerIdReceived,
        HookOn,     // 3
        HookOff,    // 4
        Dialing,    // 5
        Ringing,    // 6
        LineDisconnect,
        MissedCall,
        DeviceConnect,
        DeviceDisconnect,
        LineConnect = 20
    }
}
