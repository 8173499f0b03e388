using System;
using System.Windows.Forms;

namespace n_squared
{
    static class Program
    {
        /// <summary>
        /// Starts the main window; every argument names a note file to open in a tab.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
