/*
 * Exits the program through its menu and checks that the statistics counters set just before are
 * saved and read back. It runs last, because the program's window is gone afterwards.
 */
using Xunit;

namespace PrintingMonitor.Tests
{
    /// <summary>
    /// Runs last (see ExitLast): the program ends here.
    /// </summary>
    [Collection("Exit")]
    public class ExitTests
    {
        [Fact]
        public void ExitWritesTheStatisticsThatTheNextStartReadsBack()
        {
            App.Start();
            PaperClass.NumOfPrinted = 40;
            PaperClass.NumOfDeleted = 7;
            App.ClickMenu("exitToolStripMenuItem");
            Assert.True(App.WaitFor(() => App.Forms(typeof(PrintingMonitor), false).Count == 0));

            // Zeroed first, so 40 and 7 can only come from the file.
            PaperClass.NumOfPrinted = PaperClass.NumOfDeleted = 0;
            StatisticsFileClass StatisticsFile = StatisticsFileClass.Instance();
            Assert.True(StatisticsFile.ReadStatisticsFile());
            Assert.True(StatisticsFile.StatisticsFileExists);
            Assert.Equal(40u, PaperClass.NumOfPrinted);
            Assert.Equal(7u, PaperClass.NumOfDeleted);
        }
    }
}
