/*
 * Numbers four call states, from dialing through missed call, zero to three.
 */
namespace BrariTia
{
    public enum CallerIdStatusListBox
    {
        Dailing = 0,
        callConnect = 1,
        CallDisconnect = 2,
        MissCall = 3
    }
}
