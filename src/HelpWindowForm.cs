using System;
using System.Windows.Forms;

namespace PrintingMonitor
{
    /// <summary>
    /// Says what the program does and shows its version.
    /// </summary>
    public partial class HelpWindowForm : Form
    {
        public HelpWindowForm()
        {
            InitializeComponent();
        }

        private void HelpWindowForm_Load(object sender, EventArgs e)
        {
            // stops a second help window from opening while this one is open
            ConfigClass.HelpWindowDisplayed = true;
            HelpVersion.Text = "Version " + ConfigClass.SoftwareMainVersion.ToString() + "." + ConfigClass.SoftwareSubVersion.ToString();
            HelpOK.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ConfigClass.HelpWindowDisplayed = false;
            base.OnFormClosed(e);
        }

        private void HelpOK_Click(object sender, EventArgs e)
        {
            LogFileClass.Instance().WriteToLogFile("click : help,ok", true);
            Close();
        }
    }
}
