using System;
using System.Windows.Forms;

namespace ControLog
{
    static class Program
    {
        /// <summary>
        /// Runs on a single-threaded apartment, which WinForms dialogs and clipboard need.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ControLogForm());
        }
    }
}
