/*
 * Exercises the counting, alert and file rules as plain xUnit facts against the running
 * application that App starts. Print jobs are fed in either straight through MyPrintJobCollection
 * or as real jobs through App.Print, and the outcome is read back from PaperClass counters, job
 * status masks, queued events in PrintQueueClass and the alert windows. The last three facts write
 * and then tamper with the statistics and settings files to check how a read handles them.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PrintingMonitor.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RulesTests
    {
        public RulesTests()
        {
            // xUnit builds a fresh instance for every fact, so the application is started again
            // before each one.
            App.Start();
        }

        [Fact]
        public void OnlyPrintingSpoolingOrAnEmptyStatusMaskIsCounted()
        {
            App.Monitoring(0);
            ConfigClass.ShowErrorMessages = false;
            MyPrintJobCollection Jobs = MyPrintJobCollection.Instance();
            // Masks 4 and 2 are skipped, so the count must still be 0 after both of them.
            Jobs.HandleArrivedPrintJob(new MyPrintJob { JobID = 9001, Name = "Rule Printer, 9001", TotalPages = 5, StatusMask = 4 });
            Jobs.HandleArrivedPrintJob(new MyPrintJob { JobID = 9002, Name = "Rule Printer, 9002", TotalPages = 5, StatusMask = 2 });
            Assert.Equal(0u, PaperClass.PaperCount);
            Jobs.HandleArrivedPrintJob(new MyPrintJob { JobID = 9003, Name = "Rule Printer, 9003", TotalPages = 4, StatusMask = 0 });
            Jobs.HandleArrivedPrintJob(new MyPrintJob { JobID = 9004, Name = "Rule Printer, 9004", TotalPages = 2, StatusMask = 16 });
            // Only the jobs with mask 0 and mask 16 are counted: 4 + 2 = 6 pages.
            Assert.Equal(6u, PaperClass.PaperCount);
            Assert.True(App.NoAlert());
        }

        [Fact]
        public void EventsWaitBehindTheShownOneRepeatsAreRejectedAndBlockedOnesAreSkipped()
        {
            App.Monitoring(8);
            PrintQueueClass Queue = PrintQueueClass.Instance();
            uint MaxJob = App.Print(15);
            Form MaxWindow = App.WaitForForm(typeof(PaperCountMaxForm));
            // 2 | 32 | 64 | 512 = 610; the wait below expects 611, which is 610 with bit 1 added
            // while the job waits behind the shown window.
            uint ErrorJob = App.Print(1, 2 | 32 | 64 | 512);
            Assert.True(App.WaitFor(() => App.StatusMask(ErrorJob) == 611));
            // An event is found by both printer name and job ID; the same ID under another printer
            // name in the next check is not found.
            Assert.True(Queue.SearchQueueForEventCode(new PrinterClass(App.JobName(MaxJob), MaxJob)));
            Assert.True(Queue.SearchQueueForEventCode(new PrinterClass(App.JobName(ErrorJob), ErrorJob)));
            Assert.False(Queue.SearchQueueForEventCode(new PrinterClass("Other Printer, " + MaxJob, MaxJob)));
            // The error event stays queued behind the max window, so no error window may be open
            // yet.
            Assert.Empty(App.Forms(typeof(PrintErrorForm)));

            App.Click(MaxWindow, "PaperCountMaxResume");
            Form ErrorWindow = App.WaitForForm(typeof(PrintErrorForm));
            // The expected text is copied exactly as the window builds it.
            Assert.Equal("Genaral;OffLine;PaperOut;Blocked.", App.Control<Label>(ErrorWindow, "SetErrorErrorMessage").Text);
            uint BlockedJob = App.Print(1, 2);
            // The new job's mask 2 becomes 3 once it is held behind the error window.
            Assert.True(App.WaitFor(() => App.StatusMask(BlockedJob) == 3));
            // Ticking this box before OK is what makes the still-queued blocked event be dropped
            // rather than shown.
            App.OnUi(ErrorWindow, () => App.Control<CheckBox>(ErrorWindow, "DontShowPrintingError").Checked = true);
            App.Click(ErrorWindow, "PrintErrorOK");
            Assert.True(App.Closed(typeof(PrintErrorForm)));
            Assert.True(App.NoAlert());
            Assert.False(Queue.SearchQueueForEventCode(new PrinterClass(App.JobName(BlockedJob), BlockedJob)));
        }

        [Fact]
        public void ATotalEventWaitsBehindAnotherAlertButJoinsAShownTotal()
        {
            App.Monitoring(95);
            App.Print(1, 2);
            Form ErrorWindow = App.WaitForForm(typeof(PrintErrorForm));
            uint Job = App.Print(10, 8, "first.doc");
            // The total event cannot show while the error window is up, so its job is held: 8 | 1
            // = 9.
            Assert.True(App.WaitFor(() => App.StatusMask(Job) == 9));
            App.Click(ErrorWindow, "PrintErrorOK");
            Form Window = App.WaitForForm(typeof(PaperCountTotalForm));
            Assert.Equal("first.doc", App.Control<Label>(Window, "SetTotalDocumentName").Text);

            // With the total window already shown, a second 10-page job joins it instead of
            // queueing a new alert.
            uint JoinedJob = App.Print(10);
            Assert.True(App.WaitFor(() => App.StatusMask(JoinedJob) == 9));
            App.Click(Window, "PaperCountTotalResume");
            Assert.True(App.Closed(typeof(PaperCountTotalForm)));
            Assert.True(App.NoAlert());
            // Resume clears the held bit on both jobs, bringing them back from 9 to 8.
            Assert.Equal(8u, App.StatusMask(Job));
            Assert.Equal(8u, App.StatusMask(JoinedJob));
            // 115 is 95 plus the two 10-page jobs, so the 1-page job with mask 2 adds nothing.
            Assert.Equal(115u, PaperClass.PaperCount);
        }

        [Fact]
        public void ATotalEventWaitingWhileCountingIsTurnedOffResumesItsJob()
        {
            App.Monitoring(95);
            App.Print(1, 2);
            Form ErrorWindow = App.WaitForForm(typeof(PrintErrorForm));
            uint Job = App.Print(10);
            Assert.True(App.WaitFor(() => App.StatusMask(Job) == 9));
            // Turning counting off while the total event still waits makes it resume its job
            // rather than open a window.
            ConfigClass.AllowPaperCount = false;
            App.Click(ErrorWindow, "PrintErrorOK");
            Assert.True(App.Closed(typeof(PrintErrorForm)));
            Assert.True(App.NoAlert());
            Assert.Equal(8u, App.StatusMask(Job));
            // 105 is 95 plus the single 10-page job.
            Assert.Equal(105u, PaperClass.PaperCount);
        }

        [Fact]
        public void PrintedAndDeletedCountsStopAt65535WhileThePaperCountGoesOn()
        {
            PaperClass.NumOfPrinted = 65530;
            PaperClass.PaperCount = 65530;
            // 65530 + 10 goes past 65535, so the printed count saturates while the paper count
            // reaches 65540.
            PaperClass.AddPaperCount(10);
            Assert.Equal(65535u, PaperClass.NumOfPrinted);
            Assert.Equal(65540u, PaperClass.PaperCount);
            // The setter itself caps a value above 65535.
            PaperClass.NumOfDeleted = 70000;
            Assert.Equal(65535u, PaperClass.NumOfDeleted);
        }

        [Fact]
        public void AnAlteredStatisticsFileIsRejected()
        {
            StatisticsFileClass StatisticsFile = StatisticsFileClass.Instance();
            PaperClass.NumOfPrinted = 10;
            PaperClass.NumOfDeleted = 2;
            Assert.True(StatisticsFile.WriteStatisticsFile());
            // Changing one value without its check data makes the file fail validation.
            File.WriteAllText(App.StatisticsFile, File.ReadAllText(App.StatisticsFile).Replace("<Printed>10<", "<Printed>11<"));
            // The read still returns true; the rejection shows in the flag and in both counts
            // being reset to 0.
            Assert.True(StatisticsFile.ReadStatisticsFile());
            Assert.False(StatisticsFile.StatisticsFileExists);
            Assert.Equal(0u, PaperClass.NumOfPrinted);
            Assert.Equal(0u, PaperClass.NumOfDeleted);
        }

        [Fact]
        public void ASettingsFileWithoutEverySettingCountsAsMissing()
        {
            ConfigurationFileClass ConfigurationFile = ConfigurationFileClass.Instance();
            Assert.True(ConfigurationFile.WriteConfigurationFile());
            // Renaming one setting's name leaves the file one setting short.
            File.WriteAllText(App.SettingsFile, File.ReadAllText(App.SettingsFile).Replace("EnableStatistics", "Unknown"));
            Assert.True(ConfigurationFile.ReadConfigurationFile());
            Assert.False(ConfigurationFile.ConfigurationFileExists);
        }
    }
}
