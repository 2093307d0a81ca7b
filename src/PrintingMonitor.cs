/*
 * Runs the tray-only main window that starts the monitor and its tray menu. The constructor
 * creates the log, configuration, statistics and print-job singletons and reads the configuration
 * and statistics files. It then sets the tray icon and menu from the ConfigClass flags, creates
 * the print queue and queue monitor singletons, and adds the program to the current user's Run
 * registry key. The form never stays visible: an Idle handler and OnVisibleChanged hide it.
 * OnFormClosed stops the queue events, writes the statistics and closes the log.
 */
using System;
using System.Windows.Forms;
using System.Management ;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Drawing;

namespace PrintingMonitor
{
    public partial class PrintingMonitor : Form
    {
        /// <summary>
        /// Assigned in the constructor only so the singleton is created during start-up; no member
        /// of this class reads it afterwards.
        /// </summary>
        private PrintQueueClass PrintQueue;
        private LogFileClass LogFile;
        private StatisticsFileClass StatisticsFile;
        /// <summary>
        /// Created after both files are read, and stopped by StopEvents in OnFormClosed before the
        /// statistics are written.
        /// </summary>
        private QueueMonitorClass QueueMonitor;
        /// <summary>
        /// Set true in the constructor and cleared by the first OnLoaded run, so the start-up hide
        /// happens only once.
        /// </summary>
        public bool WindowStartState;
        private MyPrintJobCollection PrintJobCollection;
        /// <summary>
        /// Whether the Run registry value is believed present; the start-up toggle uses it to pick
        /// create or delete and to choose the menu label. The constructor's StartUpCreate call
        /// overwrites this initial value with the real outcome.
        /// </summary>
        private bool StartUpCreateFlag = true;

        //--------------------------------------------------------------------
        // c'tor
        public PrintingMonitor()
        {
            InitializeComponent();
            // Starting minimized keeps the window out of sight until the Idle handler hides it.
            WindowState = FormWindowState.Minimized;

            try
            {
                // Records the start-up tick count; if reading it throws, the value falls back to
                // 0.
                ConfigClass.TickCounter = Environment.TickCount;
            }
            catch
            {
                ConfigClass.TickCounter = 0;
            }

            // log file singleton
            LogFile = LogFileClass.Instance();

            // retrieve logged on user name and computer name to a public place
            try 
            {
                // Both names join machine and user with no separator, so machine "PC1" with user
                // "ann" gives "PC1ann".
                ConfigClass.MachineName = Environment.MachineName + Environment.UserName;
                ConfigClass.RealMachineName = Environment.MachineName + Environment.UserName;
                ConfigClass.UserName = Environment.UserName;
            }
            catch(Exception e)
            {
                // UserName is left unset on this path, and IsUnknownUser later hides the register
                // menu item.
                ConfigClass.MachineName = "UnKnown"; 
                ConfigClass.RealMachineName = "UnKnown"; 
                LogFile.WriteToLogFile("error : cant read computer name" + System.Environment.NewLine + e, true);
                ConfigClass.IsUnknownUser = true;
            }

            // Written after the try/catch, so the log shows whichever name the two branches
            // stored.
            LogFile.WriteToLogFile("doing : Key = " + ConfigClass.MachineNameInt.ToString() + " " + ConfigClass.RealMachineName, true);

            // configuration file singleton
            ConfigurationFileClass ConfigurationFile = ConfigurationFileClass.Instance();

            // statistics file singleton
            StatisticsFile = StatisticsFileClass.Instance();

            // print job collection singleton
            PrintJobCollection = MyPrintJobCollection.Instance();

            // register event for log file pop up handling
            LogFile.OnPopUpTrigger += new LogFileClass.PopUpTrigger(PrintBaloon);

            // Both files are read before any of the ConfigClass flags below are checked.
            ConfigurationFile.ReadConfigurationFile();
            StatisticsFile.ReadStatisticsFile();

            PrintQueue = PrintQueueClass.Instance();

            // Both window flags start false, so the check below and the menu handlers can open
            // these forms.
            ConfigClass.HelpWindowDisplayed = false;
            ConfigClass.ConfigurationWindowDisplayed = false;
            
            // activate or deactivate according to configuration file
            if (ConfigClass.ApplicationActive) 
            {
                // The ampersand marks the menu mnemonic; the icon is loaded from an embedded
                // resource scoped to this form's type.
                freezeApplicationToolStripMenuItem.Text = "S&nooze Application";
                notifyIcon1.Icon = new System.Drawing.Icon(this.GetType(), "pm_icon.ico");
            }
            else
            {
                freezeApplicationToolStripMenuItem.Text = "Activate Applicatio&n";
                notifyIcon1.Icon = new System.Drawing.Icon(this.GetType(), "pm_icon_off.ico");
            }


            // When not registered, the tooltip keeps its designer value.
            if (ConfigClass.IsRegistered)
            {
                registerToolStripMenuItem.Visible = false;
                notifyIcon1.Text = "Printing Monitor";
            }
            else
            {
                registerToolStripMenuItem.Visible = true;
            }
            // An unknown user overrides the registration result; contextMenuStrip1_Opening repeats
            // the same two checks each time the menu opens.
            if (ConfigClass.IsUnknownUser) registerToolStripMenuItem.Visible = false;

            // show configuration form if no configuration file exists
            if(!ConfigurationFile.ConfigurationFileExists && !ConfigClass.ConfigurationWindowDisplayed)
            {
                // Opened modeless, so construction continues while it is shown.
                Form ConfigForm = new ConfigurationForm();
                ConfigForm.Show();
            }

            // start queue monitor object
            QueueMonitor = QueueMonitorClass.Instance();

            WindowStartState = true;
            // Idle fires once the message loop has nothing pending after Application.Run shows the
            // form; OnLoaded then hides it.
            Application.Idle += new EventHandler(OnLoaded);

            // register to run on startup
            StartUpCreate();
        }
        //--------------------------------------------------------------------
        [RegistryPermissionAttribute(SecurityAction.LinkDemand, Write = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run")]
        private void StartUpDestroy()
        {
            // Logged before the registry work, so the click is recorded even if the deletion
            // fails.
            LogFile.WriteToLogFile("click : main,dont run app on startup", true);

            try
            {
                RegistryKey subKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (subKey != null)
                {
                    // The false argument makes DeleteValue return quietly when the value does not
                    // exist.
                    subKey.DeleteValue("Printing Monitor", false);
                }

                subKey.Close();

                // Cleared on success and in the catch, so afterwards the menu always offers "Run
                // on StartUp".
                StartUpCreateFlag = false;
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : cant delete from registry" + System.Environment.NewLine + e, true);
                StartUpCreateFlag = false;
            }
            
        }
        //--------------------------------------------------------------------
        [RegistryPermissionAttribute(SecurityAction.LinkDemand, Write = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run")]
        private void StartUpCreate() 
        {
            try
            {
                // Opened writable; if the key is missing it is created.
                RegistryKey subKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (subKey == null)
                {
                    subKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                }
                // The value is the executable path plus the argument Auto, e.g.
                // "C:\Apps\PrintingMonitor.exe Auto".
                subKey.SetValue("Printing Monitor", Application.ExecutablePath + " " + "Auto");
                subKey.Close();
                StartUpCreateFlag = true;
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : cant write to registry" + System.Environment.NewLine + e, true);
                // On failure the flag is false, so the toggle menu offers to create the entry
                // again.
                StartUpCreateFlag = false;
            }
        }
        //--------------------------------------------------------------------
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,exit", true);
            
            // Close raises OnFormClosed, which does the shutdown saving.
            Close();
        }  
        //--------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Any attempt to show the form, including FormShow(true), is reversed here. Hide
            // raises this event once more, but the form is already hidden, so no further change
            // follows.
            base.OnVisibleChanged(e);
            
            // never to be shown
            this.Hide();
        }
        //--------------------------------------------------------------------
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StatisticsFileClass StatisticsFile = StatisticsFileClass.Instance();

            // Events are stopped first, so the statistics and log are saved after monitoring has
            // ended.
            QueueMonitor.StopEvents();

            // at the end update statistics file
            StatisticsFile.WriteStatisticsFile();

            // close log file on the way out
            LogFile.CloseLogFile();

            // take the tray icon away before the program ends (Mono fails on a visible one at exit)
            notifyIcon1.Visible = false;

            base.OnFormClosed(e);
        }
        //--------------------------------------------------------------------
        private void PrintingMonitor_Load(object sender, EventArgs e)
        {            
        }
        //--------------------------------------------------------------------
        public void FormShow(bool ShowFlag)
        {
            // With true the form is restored and made visible; with false it is hidden.
            if(ShowFlag == true)
            {
                WindowState = FormWindowState.Normal;
                this.Visible = true;
                return;
            }

            this.Hide();
        }
        //--------------------------------------------------------------------
        void configurationToolStripMenuItem_Click(Object sender,EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,configuration", true);

            if(!ConfigClass.ConfigurationWindowDisplayed)
            {
                Form ConfigForm = new ConfigurationForm();
                ConfigForm.Show();
            }
        }
        //--------------------------------------------------------------------
        private void OnLoaded(Object sender, EventArgs e)
        {
            // Removing a new delegate works because delegates compare equal by target and method,
            // so this handler runs once.
            Application.Idle -= new EventHandler(OnLoaded);

            if (WindowStartState)
            {
                WindowStartState = false;
                FormShow(false);
            }

        }
        //--------------------------------------------------------------------
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,help", true);

            // The help form opens only while the flag says none is displayed.
            if (!ConfigClass.HelpWindowDisplayed)
            {
                Form helpform = new HelpWindowForm();
                helpform.Show();
            }
        }
        //--------------------------------------------------------------------               
        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        //--------------------------------------------------------------------
        private void freezeApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Logged before the toggle, so the entry holds the label that was clicked, i.e. the
            // action chosen.
            LogFile.WriteToLogFile("click : main," + freezeApplicationToolStripMenuItem.Text, true);

            // Flips ApplicationActive and swaps the menu label, icon and tooltip to match the new
            // state.
            if (ConfigClass.ApplicationActive)
            {
                freezeApplicationToolStripMenuItem.Text = "Activate Applicatio&n";
                ConfigClass.ApplicationActive = false;
                notifyIcon1.Icon = new System.Drawing.Icon(this.GetType(), "pm_icon_off.ico");
                notifyIcon1.Text = "Printing Monitor - Sleeping";
            }
            else
            {
                freezeApplicationToolStripMenuItem.Text = "S&nooze Application";
                ConfigClass.ApplicationActive = true;
                notifyIcon1.Icon = new System.Drawing.Icon(this.GetType(), "pm_icon.ico");
                // On reactivation the tooltip also reflects registration state.
                if (ConfigClass.IsRegistered)
                {
                    notifyIcon1.Text = "Printing Monitor";
                }
                else
                {
                    notifyIcon1.Text = "Printing Monitor - Unregistered";
                }
            }
        }
        //--------------------------------------------------------------------
        private void visitHomePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,visit home page", true);

            // Opens the home page with the machine key in the query string; "pm" is passed through
            // to WebNavigate as shown.
            LogFile.WebNavigate("default.aspx?key=" + ConfigClass.MachineNameInt.ToString(), "pm");
        }
        //--------------------------------------------------------------------
        private void PrintBaloon(String BaloonText)
        {
            // A "Registered" message also resets the tooltip to the plain product name.
            if (BaloonText == "Registered") notifyIcon1.Text = "Printing Monitor";

            notifyIcon1.BalloonTipText = BaloonText;
            // The argument is the balloon timeout in milliseconds.
            notifyIcon1.ShowBalloonTip(10);
        }
        //--------------------------------------------------------------------
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,check for updates", true);

            // Builds the query from the key, main and sub version and the released flag, e.g.
            // key=5&ver=1&sub=2&beta=True.
            LogFile.WebNavigate("update.aspx?key=" + ConfigClass.MachineNameInt.ToString() + "&ver=" + ConfigClass.SoftwareMainVersion.ToString() +
                "&sub=" + ConfigClass.SoftwareSubVersion.ToString() + "&beta=" + ConfigClass.SoftwareReleased.ToString(), "pm");
        }
        //--------------------------------------------------------------------
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,register", true);

            // register
            if (!ConfigClass.RegistrationDisplayed)
            {
                Form RegForm = new RegistrationForm();
                RegForm.Show();
            }
        }
        //--------------------------------------------------------------------
        private void dontRunApplicationOnStartupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main," + dontRunApplicationOnStartupToolStripMenuItem.Text, true);

            // Chooses the opposite of the current state: remove the Run entry if present,
            // otherwise create it.
            if (StartUpCreateFlag)
            {
                StartUpDestroy();
            }
            else
            {
                StartUpCreate();
            }

            // The label comes from the result, so a failed create leaves the menu offering "Run on
            // StartUp" again.
            if (StartUpCreateFlag)
            {
                dontRunApplicationOnStartupToolStripMenuItem.Text = "Don't run on StartUp";
            }
            else
            {
                dontRunApplicationOnStartupToolStripMenuItem.Text = "Run on StartUp (recommended)";
                // Shown only when start-up registration is now off.
                PrintBaloon("Caution! Your Printings will not be protected next time. Use 'Srart -> Programs -> Printing Monitor' to activate it again or select the 'Run on StartUp' now.");
            }
            
        }
        //--------------------------------------------------------------------
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rechecked each time the menu opens, since registration can change while the program
            // runs.
            if (ConfigClass.IsRegistered)
            {
                registerToolStripMenuItem.Visible = false;
            }
            else
            {
                registerToolStripMenuItem.Visible = true;
            }
            if (ConfigClass.IsUnknownUser) registerToolStripMenuItem.Visible = false;
        }
        //--------------------------------------------------------------------
        private void sendStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : main,send statistics", true);

            // Statistics are sent only when a statistics file exists; the counts come from
            // PaperClass and the code from the statistics file.
            if (StatisticsFile.StatisticsFileExists)
            {
                LogFile.WebNavigate("statistics.aspx?key=" + ConfigClass.MachineNameInt.ToString() +
                    "&printed=" + PaperClass.NumOfPrinted.ToString() + "&deleted=" + PaperClass.NumOfDeleted.ToString() +
                    "&code=" + StatisticsFile.GetStatisticsCode().ToString(), "pm");
            }
        }
        //--------------------------------------------------------------------
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            LogFile.WriteToLogFile("click : main double click,configuration", true);

            // Same guard as the menu item, so a double click opens no second configuration form
            // while one is displayed.
            if (!ConfigClass.ConfigurationWindowDisplayed)
            {
                Form ConfigForm = new ConfigurationForm();
                ConfigForm.Show();
            }
        }
    }
}
