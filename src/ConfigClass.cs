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

        /// <summary>
        /// These three flags stop a second help, registration or configuration window from opening.
        /// </summary>
        static public bool HelpWindowDisplayed;
        static public bool RegistrationDisplayed;
        static public bool ConfigurationWindowDisplayed;
    }
}
