using System;
using System.Windows.Forms;

namespace PrintingMonitor
{
    static class Program
    {
        /// <summary>
        /// Entry point. StartUpCreate registers the program with the argument "Auto", so a start
        /// with the user's session logs its Run Mode as Startup.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ConfigClass.AutoRunPar = (args.Length > 0 && args[0] == "Auto");

            // printing is protected from the start, until the user snoozes the application
            ConfigClass.ApplicationActive = true;
            ConfigClass.PrinterMonitoringEnabled = true;

            Version AppVersion = typeof(Program).Assembly.GetName().Version;
            ConfigClass.SoftwareMainVersion = AppVersion.Major;
            ConfigClass.SoftwareSubVersion = AppVersion.Minor;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PrintingMonitor());
        }
    }
}
