/*
 * Takes a registration code typed as a number and asks RegistrationCheckClass whether to accept
 * it. Load raises ConfigClass.RegistrationDisplayed and closing lowers it, whichever button or the
 * title bar closed the form. Register stores the code and the registered flag only after the check
 * accepts it, then saves the configuration; text that is not an int, or a refused code, leaves a
 * red message and keeps the form open.
 */
using System;
using System.Windows.Forms;

namespace PrintingMonitor
{
    /// <summary>
    /// Takes a registration code and asks the registration check for it. Only an accepted code
    /// registers the product; a refused one changes nothing.
    /// </summary>
    public partial class RegistrationForm : Form
    {
        /// <summary>
        /// Set in Load, which runs before any button can be clicked.
        /// </summary>
        private LogFileClass LogFile;

        public RegistrationForm()
        {
            InitializeComponent();
        }

        private void RegistrationForm_Load(object sender, EventArgs e)
        {
            // stops a second registration form from opening while this one is open
            ConfigClass.RegistrationDisplayed = true;
            LogFile = LogFileClass.Instance();
            RegistrationCode.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ConfigClass.RegistrationDisplayed = false;
            base.OnFormClosed(e);
        }

        private void RegistrationOK_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : registration,ok", true);

            int Code;
            // Surrounding spaces are trimmed; empty text, letters, or a number beyond the int
            // range fail here.
            if (!int.TryParse(RegistrationCode.Text.Trim(), out Code))
            {
                RegistrationMessage.Text = "Please enter the registration code in digits.";
                return;
            }
            if (!RegistrationCheckClass.CheckRegistrationCode(Code))
            {
                LogFile.WriteToLogFile("error : registration code refused", true);
                RegistrationMessage.Text = "This registration code was refused.";
                return;
            }
            ConfigClass.IsRegistered = true;
            ConfigClass.MachineNameEncodedInt = Code;
            // Saved only after both values are set, so the file holds them.
            ConfigurationFileClass.Instance().WriteConfigurationFile();
            LogFile.ExternalPopUp("Registered");
            Close();
        }

        private void RegistrationCancel_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : registration,cancel", true);
            Close();
        }
    }
}
