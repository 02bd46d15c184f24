using System.Runtime.InteropServices;

namespace BrariTia.myClass
{
    /// <summary>
    /// Calls into the POS caller-ID device library dll\CallerId\POS_CIDR.dll.
    /// </summary>
    internal static class CIDR
    {
        private const string Dll = @"dll\CallerId\POS_CIDR.dll";

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate void Callback(int line, string msg);

        [DllImport(Dll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int CIDR_GetInfo(System.Text.StringBuilder info, int size, out int lines);

        public static bool CIDR_GetInfo(out string info, out int lines)
        {
            var buffer = new System.Text.StringBuilder(256);
            bool ok = CIDR_GetInfo(buffer, buffer.Capacity, out lines) != 0;
            info = buffer.ToString();
            return ok;
        }

        [DllImport(Dll, CallingConvention = CallingConvention.StdCall)]
        public static extern int CIDR_RegisterEvent(Callback callback, int messageTypes);

        [DllImport(Dll, CallingConvention = CallingConvention.StdCall)]
        public static extern int CIDR_PlayLine(int line);

        [DllImport(Dll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int CIDR_SaveLine(int line, string wavePath, string mp3Path);

        [DllImport(Dll, CallingConvention = CallingConvention.StdCall)]
        private static extern int CIDR_IsConnected();

        public static bool IsDeviceConnected() => CIDR_IsConnected() != 0;
    }
}
