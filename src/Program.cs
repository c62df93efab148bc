using System;
using System.Windows.Forms;

namespace SQLDiagConfiguration
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // set up the visual styles and attribs
            Application.EnableVisualStyles();
            // This must run before any window is created; once the first form exists, Windows
            // Forms throws instead of changing text rendering.
            Application.SetCompatibleTextRenderingDefault(false);
            
            // run the application
            Application.Run(new SQLDiagConfigurationOptions());
        }
    }
}
