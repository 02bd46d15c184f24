/*
 * Declares socket lifecycle states and download kinds; the TypeDonwload values are fixed at zero
 * to three.
 */
namespace BrariTia.myClass
{
    public enum SocketState
    {
        Disconnected,
        Connecting,
        Connected,
        Reconnecting,
        Disconnecting,
        Disposed
    }

    
    public enum TypeDonwload
    {
        PERSIAN_VOICE = 0,
        TURKI_VOICE = 1,
        NOTIF = 2,
        DIST = 3
    }
}
