/*
 * Two event-argument classes carry socket notification data in read-only properties: one records a
 * move from an old to a new SocketState, the other pairs an exception with a context string.
 */
using System;

namespace BrariTia.myClass
{
    public class SocketStateChangedEventArgs : EventArgs
    {
        public SocketState OldState { get; }
        public SocketState NewState { get; }
        public string Reason { get; }

        /// <summary>
        /// Reason defaults to null, so handlers must allow for a state change that comes with no
        /// explanation.
        /// </summary>
        public SocketStateChangedEventArgs(SocketState oldState, SocketState newState, string reason = null)
        {
            OldState = oldState;
            NewState = newState;
            Reason = reason;
        }
    }

    public class SocketErrorEventArgs : EventArgs
    {
        public Exception Exception { get; }
        public string Context { get; }

        public SocketErrorEventArgs(Exception exception, string context)
        {
            Exception = exception;
            Context = context;
        }
    }
}
