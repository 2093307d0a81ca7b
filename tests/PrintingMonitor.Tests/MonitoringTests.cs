/*
 * Drives the monitoring jobs end to end, and the tests share one running program and run one after
 * another. Each test sets the limits with App.Monitoring and writes job files with App.Print. It
 * then waits for the alert window, clicks its buttons on the window's thread, and checks the job's
 * StatusMask, its file and the PaperClass counters. StatusMask 8 is a plain job and 2 a job in
 * error; bit 1 is the paused bit, so 9 and 3 mean paused.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PrintingMonitor.Tests
{
    /// <summary>
    /// The monitoring jobs, with jobs written into the stand-in spooler while the program runs.
    /// </summary>
    public class MonitoringTests
    {
        public MonitoringTests()
        {
            // An empty call whose only effect is to run App's static constructor, which starts the
            // program once for all tests.
            App.Start();
        }

        [Fact]
        public void JobsUnderBothLimitsAreCounted()
        {
            // 0 + 5 = 5 and 5 + 3 = 8 both stay under the max of 20 and the total of 100, so the
            // jobs are only counted.
            App.Monitoring(0);
            App.Print(5);
            Assert.True(App.WaitFor(() => PaperClass.PaperCount == 5));
            App.Print(3);
            Assert.True(App.WaitFor(() => PaperClass.PaperCount == 8));
            Assert.Equal(8u, PaperClass.NumOfPrinted);
            Assert.True(App.NoAlert());
        }

        [Fact]
        public void AJobPastTheTotalIsPausedAndResumePrintsAndCountsIt()
        {
            App.Monitoring(95);
            uint Job = App.Print(10, 8, "book.doc");
            Form Window = App.WaitForForm(typeof(PaperCountTotalForm));
            // 95 + 10 = 105 passes the total of 100. The job is paused, giving StatusMask 8 | 1 =
            // 9, and the window shows the count from before the job.
            Assert.Equal(9u, App.StatusMask(Job));
            // The printer name is the job Name "Office Laser, <JobID>" without the comma and ID.
            Assert.Equal("Office Laser", App.Control<Label>(Window, "SetTotalPrinterName").Text);
            Assert.Equal("book.doc", App.Control<Label>(Window, "SetTotalDocumentName").Text);
            Assert.Equal("95", App.Control<Label>(Window, "NumOfPapersPrinted").Text);

            App.Click(Window, "PaperCountTotalResume");
            Assert.True(App.Closed(typeof(PaperCountTotalForm)));
            // Resume clears the paused bit back to 8 and adds the 10 pages: 95 + 10 = 105.
            Assert.Equal(8u, App.StatusMask(Job));
            Assert.Equal(105u, PaperClass.PaperCount);
            Assert.Equal(10u, PaperClass.NumOfPrinted);
        }

        [Fact]
        public void CancelPrintDeletesAJobPastTheTotalAndCountsItDeleted()
        {
            App.Monitoring(95);
            uint Job = App.Print(10);
            App.Click(App.WaitForForm(typeof(PaperCountTotalForm)), "PaperCountTotalCancel");
            Assert.True(App.Closed(typeof(PaperCountTotalForm)));
            Assert.False(File.Exists(App.JobFile(Job)));
            // Cancelled pages count as deleted, not printed, so PaperCount stays 95.
            Assert.Equal(10u, PaperClass.NumOfDeleted);
            Assert.Equal(95u, PaperClass.PaperCount);
        }

        [Fact]
        public void ResetZeroesTheCountAndTheCheckBoxTurnsCountingOff()
        {
            App.Monitoring(95);
            App.Print(10);
            Form Window = App.WaitForForm(typeof(PaperCountTotalForm));
            // ConfigReset zeroes the count shown and kept, so Resume later gives 0 + 10 = 10. The
            // check box, set on the window's thread, turns AllowPaperCount off.
            App.Click(Window, "ConfigReset");
            Assert.Equal("0", App.Control<Label>(Window, "NumOfPapersPrinted").Text);
            App.OnUi(Window, () => App.Control<CheckBox>(Window, "DontShowPaperCount").Checked = true);
            App.Click(Window, "PaperCountTotalResume");
            Assert.True(App.Closed(typeof(PaperCountTotalForm)));
            Assert.False(ConfigClass.AllowPaperCount);
            Assert.Equal(10u, PaperClass.PaperCount);
        }

        [Fact]
        public void AJobPastTheTotalAndAJobInErrorPrintedTogetherAreShownInTurn()
        {
            App.Monitoring(95);
            uint Job = App.Print(10, 8, "book.doc");
            // A second job in error (StatusMask 2) arrives alongside the first, and its window
            // opens only after the total window closes.
            App.Print(1, 2);
            Form Window = App.WaitForForm(typeof(PaperCountTotalForm));
            Assert.Equal("book.doc", App.Control<Label>(Window, "SetTotalDocumentName").Text);
            App.Click(Window, "PaperCountTotalResume");
            Assert.True(App.Closed(typeof(PaperCountTotalForm)));
            App.Click(App.WaitForForm(typeof(PrintErrorForm)), "PrintErrorOK");
            Assert.True(App.Closed(typeof(PrintErrorForm)));
            Assert.Equal(8u, App.StatusMask(Job));
            Assert.Equal(105u, PaperClass.PaperCount);
        }

        [Fact]
        public void AJobPastTheMaxIsShownUnpausedAndResumeCountsIt()
        {
            // 8 + 15 = 23 stays under the total of 100 but passes the max of 20. The max window
            // opens and the job is left unpaused at 8.
            App.Monitoring(8);
            uint Job = App.Print(15, 8, "slides.pdf");
            Form Window = App.WaitForForm(typeof(PaperCountMaxForm));
            Assert.Equal(8u, App.StatusMask(Job));
            Assert.Equal("Office Laser", App.Control<Label>(Window, "SetMaxPrinterName").Text);
            Assert.Equal("slides.pdf", App.Control<Label>(Window, "SetMaxDocumentName").Text);
            Assert.Equal("15", App.Control<Label>(Window, "NumOfPapersInJob").Text);

            App.Click(Window, "PaperCountMaxResume");
            Assert.True(App.Closed(typeof(PaperCountMaxForm)));
            Assert.Equal(23u, PaperClass.PaperCount);
        }

        [Fact]
        public void CancelPrintDeletesAJobPastTheMaxAndCountsItDeleted()
        {
            App.Monitoring(8);
            uint Job = App.Print(15);
            App.Click(App.WaitForForm(typeof(PaperCountMaxForm)), "PaperCountMaxCancel");
            Assert.True(App.Closed(typeof(PaperCountMaxForm)));
            Assert.False(File.Exists(App.JobFile(Job)));
            // The 15 pages go to NumOfDeleted, and PaperCount keeps 8.
            Assert.Equal(15u, PaperClass.NumOfDeleted);
            Assert.Equal(8u, PaperClass.PaperCount);
        }

        [Fact]
        public void AJobInErrorIsPausedAndShownAndTheCheckBoxTurnsErrorsOff()
        {
            App.Monitoring(0);
            uint Job = App.Print(2, 2);
            Form Window = App.WaitForForm(typeof(PrintErrorForm));
            // 2 | 1 = 3: a job in error is paused while its window shows.
            Assert.Equal(3u, App.StatusMask(Job));
            Assert.Equal("Office Laser", App.Control<Label>(Window, "SetErrorPrinterName").Text);
            Assert.Equal("Genaral;", App.Control<Label>(Window, "SetErrorErrorMessage").Text);

            App.OnUi(Window, () => App.Control<CheckBox>(Window, "DontShowPrintingError").Checked = true);
            App.Click(Window, "PrintErrorOK");
            Assert.True(App.Closed(typeof(PrintErrorForm)));
            Assert.False(ConfigClass.ShowErrorMessages);
            Assert.False(PrintQueueClass.Instance().SearchQueueForEventCode(new PrinterClass(App.JobName(Job), Job)));
        }

        [Fact]
        public void SnoozedJobsAreCountedWithoutAWindowUntilActivated()
        {
            App.Monitoring(95);
            // The menu item toggles ApplicationActive. While it is off, 95 + 10 = 105 passes the
            // total yet is only counted, with no alert within 4 seconds.
            App.ClickMenu("freezeApplicationToolStripMenuItem");
            Assert.False(ConfigClass.ApplicationActive);
            App.Print(10);
            Assert.True(App.WaitFor(() => PaperClass.PaperCount == 105));
            Assert.True(App.NoAlert());
            // Clicking the same item again turns monitoring back on.
            App.ClickMenu("freezeApplicationToolStripMenuItem");
            Assert.True(ConfigClass.ApplicationActive);
        }
    }
}
