/*
 * Declares callback signatures for socket connect, disconnect and received-message events.
 */
using System;
using System.Net.Sockets;

namespace PosInterface.SocketManager
{
    internal delegate void ConnectDel(Socket socket);
    internal delegate void DisconnectDel(Socket socket);
    internal delegate void MsgRecieveDel(byte[] Message, Int32 MessageLen);
}
