namespace PrintingMonitor
{
    /// <summary>
    /// Static state shared by all classes. Unset fields stay 0, false or null.
    /// </summary>
    class ConfigClass
    {
        static public int TickCounter;
        static public bool ApplicationActive;

        // must be cache during printing monitor class (can be reached from any of the other classes) 
        static public int MachineNameInt;
        static public string MachineName;
        static public string RealMachineName;
        
        static public string MyIp;
        
        static public int SoftwareMainVersion;
        static public int SoftwareSubVersion;
        static public bool SoftwareReleased;
        
        static public bool IsRegistered;
        static public bool IsUnknownUser;
        
        static public bool DebuggingMode;

        // start-up state, set by Program.Main
        static public bool AutoRunPar;
        static public bool PrinterMonitoringEnabled;

        // when set, log entries written with DontPopupShow false also show in a balloon
        static public bool ShowExceptionsOnPopUp;

        // logged on user, names the settings and statistics files
        static public string UserName;

        // settings kept in the configuration file
        static public bool AllowPaperCount;
        static public int MaxNumOfPapers;
        static public bool ShowErrorMessages;
        static public int TotalNumOfPapers;
        static public bool EnableStatistics;
        static public int MachineNameEncodedInt;

        /// <summary>
        /// These three flags stop a second help, registration or configuration window from opening.
        /// </summary>
        static public bool HelpWindowDisplayed;
        static public bool RegistrationDisplayed;
        static public bool ConfigurationWindowDisplayed;
    }
}
