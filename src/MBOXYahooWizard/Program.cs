using System;
using System.Windows.Forms;

namespace MBOXYahooWizard
{
    static class Program
    {
        /// <summary>
        /// Entry point: opens the main window
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
