using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("PrintingMonitor.Tests.ExitLast", "PrintingMonitor.Tests")]

namespace PrintingMonitor.Tests
{
    /// <summary>
    /// The program, started once for all tests by Program.Main on a thread of its own, with no
    /// settings, statistics or log file, and an empty spool. Its windows are found and used as a
    /// user would: menu items and buttons are clicked on the window's own thread.
    /// </summary>
    static class App
    {
        public static readonly string SettingsFile = Path.Combine(Application.StartupPath, "pm_" + Environment.UserName + ".xml");
        public static readonly string StatisticsFile = Path.Combine(Application.StartupPath, "pmstat_" + Environment.UserName + ".xml");
        public static readonly string LogFile = Path.Combine(Application.StartupPath, "pmlog.txt");
        public static readonly string Spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool");
        public const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public static readonly PrintingMonitor MainForm;
        public static readonly bool ConfigurationOpenedAtStart;
        public static readonly bool ActiveAtStart;
        private static int LastJobID = 100;

        static App()
        {
            File.Delete(SettingsFile);
            File.Delete(StatisticsFile);
            File.Delete(LogFile);
            if (Directory.Exists(Spool))
                Directory.Delete(Spool, true);
            Registry.CurrentUser.CreateSubKey(RunKey).DeleteValue("Printing Monitor", false);

            Thread Ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
            Ui.SetApartmentState(ApartmentState.STA);
            Ui.IsBackground = true;
            Ui.Start();
            WaitFor(() => Forms(typeof(PrintingMonitor), false).Count > 0);
            MainForm = (PrintingMonitor)Forms(typeof(PrintingMonitor), false)[0];
            ConfigurationOpenedAtStart = WaitForForm(typeof(ConfigurationForm)) != null;
            ActiveAtStart = ConfigClass.ApplicationActive;
        }

        public static void Start()
        {
        }

        /// <summary>
        /// The open windows of that type; the hidden ones too when Visible is false.
        /// </summary>
        public static List<Form> Forms(Type FormType, bool Visible = true)
        {
            // the program's threads open and close windows meanwhile: read again until a read holds
            for (;;)
                try
                {
                    return Application.OpenForms.Cast<Form>().Where(f => f.GetType() == FormType && (f.Visible || !Visible)).ToList();
                }
                catch (InvalidOperationException)
                {
                }
        }

        /// <summary>
        /// The open window of that type, or null when none opens within 10 seconds.
        /// </summary>
        public static Form WaitForForm(Type FormType)
        {
            WaitFor(() => Forms(FormType).Count > 0);
            return Forms(FormType).FirstOrDefault();
        }

        public static bool WaitFor(Func<bool> Condition, int Seconds = 10)
        {
            for (int i = 0; i < Seconds * 20 && !Condition(); i++)
                Thread.Sleep(50);
            return Condition();
        }

        /// <summary>
        /// True when no alert window opens within 4 seconds.
        /// </summary>
        public static bool NoAlert()
        {
            return !WaitFor(() => Forms(typeof(PaperCountTotalForm)).Count + Forms(typeof(PaperCountMaxForm)).Count + Forms(typeof(PrintErrorForm)).Count > 0, 4);
        }

        public static T Control<T>(Form Window, string Name) where T : Control
        {
            return (T)Window.Invoke(new Func<Control>(() => Window.Controls[Name]));
        }

        public static void OnUi(Form Window, Action Action)
        {
            Window.Invoke(Action);
        }

        public static void Click(Form Window, string ButtonName)
        {
            OnUi(Window, () => ((Button)Window.Controls[ButtonName]).PerformClick());
        }

        public static void ClickMenu(string ItemName)
        {
            ToolStripMenuItem Item = (ToolStripMenuItem)typeof(PrintingMonitor).GetField(ItemName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm);
            OnUi(MainForm, () => Item.PerformClick());
        }

        /// <summary>
        /// True when the window of that type has closed within 10 seconds.
        /// </summary>
        public static bool Closed(Type FormType)
        {
            return WaitFor(() => Forms(FormType, false).Count == 0);
        }

        /// <summary>
        /// Writes a job file into the spool as a user's print would reach it; returns its JobID.
        /// </summary>
        public static uint Print(uint TotalPages, uint StatusMask = 8, string Document = "report.doc")
        {
            uint JobID = (uint)Interlocked.Increment(ref LastJobID);
            File.WriteAllText(JobFile(JobID) + ".tmp", "JobID=" + JobID + "\nName=" + JobName(JobID) + "\nOwner=user\nDocument=" + Document +
                "\nTotalPages=" + TotalPages + "\nStatusMask=" + StatusMask + "\n");
            File.Move(JobFile(JobID) + ".tmp", JobFile(JobID));
            return JobID;
        }

        public static string JobFile(uint JobID)
        {
            return Path.Combine(Spool, "job" + JobID + ".txt");
        }

        public static string JobName(uint JobID)
        {
            return "Office Laser, " + JobID;
        }

        public static uint StatusMask(uint JobID)
        {
            return uint.Parse(File.ReadAllLines(JobFile(JobID)).First(l => l.StartsWith("StatusMask=")).Substring(11));
        }

        /// <summary>
        /// The settings of the monitoring jobs: counting on, total 100, max 20, errors shown, active;
        /// the given paper count and no pages printed or deleted.
        /// </summary>
        public static void Monitoring(uint PaperCount)
        {
            PaperClass.NumOfPrinted = PaperClass.NumOfDeleted = 0;
            ConfigClass.AllowPaperCount = true;
            ConfigClass.TotalNumOfPapers = 100;
            ConfigClass.MaxNumOfPapers = 20;
            ConfigClass.ShowErrorMessages = true;
            ConfigClass.ApplicationActive = true;
            PaperClass.PaperCount = PaperCount;
        }
    }

    /// <summary>
    /// Runs the collection named Exit last, as exiting stops the program's monitoring.
    /// </summary>
    public class ExitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> TestCollections)
        {
            return TestCollections.OrderBy(c => c.DisplayName == "Exit");
        }
    }
}
