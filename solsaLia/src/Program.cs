using System;
using System.Windows.Forms;

namespace solsaLia
{
    static class Program
    {
        /// <summary>
        /// The program's start: the main window, run from the build output folder so that its
        /// ..\..\xml\ files are the project's xml/ folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new main());
        }
    }
}
