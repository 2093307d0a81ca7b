using System.IO;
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
            App.Start();
        }

        [Fact]
        public void PrintedAndDeletedCountsStopAt65535WhileThePaperCountGoesOn()
        {
            PaperClass.NumOfPrinted = 65530;
            PaperClass.PaperCount = 65530;
            PaperClass.AddPaperCount(10);
            Assert.Equal(65535u, PaperClass.NumOfPrinted);
            Assert.Equal(65540u, PaperClass.PaperCount);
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
            File.WriteAllText(App.StatisticsFile, File.ReadAllText(App.StatisticsFile).Replace("<Printed>10<", "<Printed>11<"));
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
            File.WriteAllText(App.SettingsFile, File.ReadAllText(App.SettingsFile).Replace("EnableStatistics", "Unknown"));
            Assert.True(ConfigurationFile.ReadConfigurationFile());
            Assert.False(ConfigurationFile.ConfigurationFileExists);
        }
    }
}
