// Stand-in for the Windows Shell COM library (Shell32): the Folder interface the program calls.
// There is no Windows shell here, so nothing registers "Shell.Application".
namespace Shell32
{
    public interface Folder
    {
        void CopyHere(object vItem, object vOptions = null);
    }
}
