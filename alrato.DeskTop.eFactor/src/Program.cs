using System;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    static class Program
    {
        /// <summary>The program's start: FmMain runs the settings, login and company choice.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FmMain());
        }
    }
}
