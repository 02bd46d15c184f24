using System.IO;
using System.Windows.Forms;

namespace PrintEtiket.Library
{
    public static class MyConstKeys
    {
        /// <summary>
        /// The local SQLite file (images, print formats) beside the program.
        /// </summary>
        public static string DatabasePath => Path.Combine(Application.StartupPath, "PrintEtiket.db3");
    }
}
