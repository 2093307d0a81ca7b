/*
 * Drives the tray menu of the running application and checks what it did at start and what each
 * window it opens does. Each fact clicks a menu item through App, waits for the window it opens,
 * changes controls on the UI thread with App.OnUi, and presses a button by its control name.
 * Window-open flags in ConfigClass are polled to know when a window has closed, and settings are
 * checked against both ConfigClass and a fresh read of the settings file.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PrintingMonitor.Tests
{
    /// <summary>
    /// The start and the windows that the tray menu opens.
    /// </summary>
    public class WindowsTests
    {
        public WindowsTests()
        {
            // Runs before every fact, so each one begins from a freshly started application.
            App.Start();
        }

        [Fact]
        public void StartWritesItsLogRegistersItselfAndAsksForSettingsOnAFirstRun()
        {
            Assert.Contains("Run Mode : User", File.ReadAllText(App.LogFile));
            // The value is the executable path followed by " Auto", stored under the name
            // "Printing Monitor".
            Assert.Equal(Application.ExecutablePath + " Auto", Registry.CurrentUser.OpenSubKey(App.RunKey).GetValue("Printing Monitor"));
            Assert.True(App.ConfigurationOpenedAtStart);
            Assert.True(App.ActiveAtStart && ConfigClass.PrinterMonitoringEnabled);
        }

        [Fact]
        public void ConfigurationOkSavesTheSettingsThatTheNextReadFinds()
        {
            App.ClickMenu("configurationToolStripMenuItem");
            // The second click must not open a second window, as the single-form check below
            // shows.
            App.ClickMenu("configurationToolStripMenuItem");
            Form Window = App.WaitForForm(typeof(ConfigurationForm));
            Assert.Single(App.Forms(typeof(ConfigurationForm)));
            // Control values are set on the window's own thread, as WinForms controls require.
            App.OnUi(Window, () =>
            {
                App.Control<CheckBox>(Window, "ConfigAllowPaperCount").Checked = true;
                App.Control<NumericUpDown>(Window, "ConfigTotalNumOfPapers").Value = 250;
                App.Control<NumericUpDown>(Window, "ConfigMaxNumOfPapers").Value = 30;
                App.Control<CheckBox>(Window, "ConfigShowErrorMessages").Checked = true;
                App.Control<CheckBox>(Window, "ConfigEnableStatistics").Checked = true;
            });
            App.Click(Window, "ConfigOK");
            Assert.True(App.WaitFor(() => !ConfigClass.ConfigurationWindowDisplayed));

            // Clearing the values in memory first proves that the ones asserted next came from the
            // file.
            ConfigClass.AllowPaperCount = ConfigClass.ShowErrorMessages = ConfigClass.EnableStatistics = false;
            ConfigClass.TotalNumOfPapers = ConfigClass.MaxNumOfPapers = 0;
            ConfigurationFileClass ConfigurationFile = ConfigurationFileClass.Instance();
            Assert.True(ConfigurationFile.ReadConfigurationFile());
            Assert.True(ConfigurationFile.ConfigurationFileExists);
            Assert.True(ConfigClass.AllowPaperCount && ConfigClass.ShowErrorMessages && ConfigClass.EnableStatistics);
            Assert.Equal(250, ConfigClass.TotalNumOfPapers);
            Assert.Equal(30, ConfigClass.MaxNumOfPapers);
        }

        [Fact]
        public void ConfigurationShowsTheCurrentSettingsAndCancelChangesNothing()
        {
            // Any configuration window still open is cancelled first, so the wait below finds the
            // one this fact opens.
            foreach (Form Open in App.Forms(typeof(ConfigurationForm)))
                App.Click(Open, "ConfigCancel");
            ConfigClass.TotalNumOfPapers = 100;
            App.ClickMenu("configurationToolStripMenuItem");
            Form Window = App.WaitForForm(typeof(ConfigurationForm));
            // The window is filled from ConfigClass when it opens, so it shows the 100 set just
            // before.
            Assert.Equal(100, App.Control<NumericUpDown>(Window, "ConfigTotalNumOfPapers").Value);
            App.OnUi(Window, () => App.Control<NumericUpDown>(Window, "ConfigTotalNumOfPapers").Value = 7);
            App.Click(Window, "ConfigCancel");
            Assert.True(App.WaitFor(() => !ConfigClass.ConfigurationWindowDisplayed));
            // Cancel drops the 7 typed into the window and keeps the setting at 100.
            Assert.Equal(100, ConfigClass.TotalNumOfPapers);
        }

        [Fact]
        public void HelpShowsTheVersionOnceAndOkClosesIt()
        {
            App.ClickMenu("helpToolStripMenuItem");
            App.ClickMenu("helpToolStripMenuItem");
            Form Window = App.WaitForForm(typeof(HelpWindowForm));
            Assert.Single(App.Forms(typeof(HelpWindowForm)));
            Assert.Equal("Version 1.0", App.Control<Label>(Window, "HelpVersion").Text);
            App.Click(Window, "HelpOK");
            Assert.True(App.WaitFor(() => !ConfigClass.HelpWindowDisplayed));
        }

        [Fact]
        public void ARefusedOrNonNumericRegistrationCodeLeavesTheProductUnregistered()
        {
            // The encoded machine value is kept so the fact can show that a refused code leaves it
            // unchanged.
            int Code = ConfigClass.MachineNameEncodedInt;
            App.ClickMenu("registerToolStripMenuItem");
            App.ClickMenu("registerToolStripMenuItem");
            Form Window = App.WaitForForm(typeof(RegistrationForm));
            Assert.Single(App.Forms(typeof(RegistrationForm)));

            // A code that is not all digits is rejected before any check, with a message that
            // mentions digits.
            App.OnUi(Window, () => App.Control<TextBox>(Window, "RegistrationCode").Text = "12ab");
            App.Click(Window, "RegistrationOK");
            Assert.Contains("digits", App.Control<Label>(Window, "RegistrationMessage").Text);

            // An all-digit code that does not match is refused and leaves the product
            // unregistered.
            App.OnUi(Window, () => App.Control<TextBox>(Window, "RegistrationCode").Text = "123456");
            App.Click(Window, "RegistrationOK");
            Assert.Contains("refused", App.Control<Label>(Window, "RegistrationMessage").Text);
            Assert.False(ConfigClass.IsRegistered);
            Assert.Equal(Code, ConfigClass.MachineNameEncodedInt);

            App.Click(Window, "RegistrationCancel");
            Assert.True(App.WaitFor(() => !ConfigClass.RegistrationDisplayed));
        }
    }
}
