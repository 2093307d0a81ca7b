/*
 * Copies the settings from ConfigClass into the controls when the form loads, and writes the
 * edited values back to ConfigClass on OK before saving them with ConfigurationFileClass.
 * ConfigClass.ConfigurationWindowDisplayed is true while the form is open and is cleared when it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace PrintingMonitor
{
    /// <summary>
    /// Edits the settings kept in the configuration file. OK puts them in ConfigClass and writes
    /// the file; Cancel or closing the window changes nothing.
    /// </summary>
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Set only in Load, so both click handlers depend on Load having run first.
        /// </summary>
        private LogFileClass LogFile;

        public ConfigurationForm()
        {
            InitializeComponent();
        }

        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            // stops a second configuration form from opening while this one is open
            ConfigClass.ConfigurationWindowDisplayed = true;
            LogFile = LogFileClass.Instance();

            ConfigAllowPaperCount.Checked = ConfigClass.AllowPaperCount;
            // NumericUpDown.Value throws if the value is outside Minimum..Maximum, which is
            // 0..int.MaxValue here.
            ConfigTotalNumOfPapers.Value = ConfigClass.TotalNumOfPapers;
            ConfigMaxNumOfPapers.Value = ConfigClass.MaxNumOfPapers;
            ConfigShowErrorMessages.Checked = ConfigClass.ShowErrorMessages;
            ConfigEnableStatistics.Checked = ConfigClass.EnableStatistics;
            ConfigOK.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cleared here rather than in the buttons, so OK, Cancel and the title-bar close all
            // reset it.
            ConfigClass.ConfigurationWindowDisplayed = false;
            base.OnFormClosed(e);
        }

        private void ConfigOK_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : configuration,ok", true);

            ConfigClass.AllowPaperCount = ConfigAllowPaperCount.Checked;
            // The casts from decimal cannot overflow, because Maximum is int.MaxValue and no
            // decimal places are set.
            ConfigClass.TotalNumOfPapers = (int)ConfigTotalNumOfPapers.Value;
            ConfigClass.MaxNumOfPapers = (int)ConfigMaxNumOfPapers.Value;
            ConfigClass.ShowErrorMessages = ConfigShowErrorMessages.Checked;
            ConfigClass.EnableStatistics = ConfigEnableStatistics.Checked;
            // ConfigClass is updated first, so the file gets the new values.
            ConfigurationFileClass.Instance().WriteConfigurationFile();
            Close();
        }

        private void ConfigCancel_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : configuration,cancel", true);
            Close();
        }
    }
}
