using System;
using System.IO;
using System.Windows.Threading;
using BelteLin.Infrastructure;
using Xunit;

namespace BelteLin.Infrastructure.Tests
{
    // Mono's WindowsBase leaves Dispatcher.Invoke unimplemented, so only the file half of the
    // alerts job runs here: NewAlert persists the line before it hands the list update to the
    // dispatcher, and the line reads back through AlertModel as Load reads it.
    public class AlertViewModelTests
    {
        [Fact]
        public void NewAlertAppendsALineThatReadsBackAsTheSameAlert()
        {
            string folder = Path.Combine(Path.GetTempPath(), "alerts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AlertViewModel.AlertFolderPath = folder;
            AlertViewModel.Dispatcher = Dispatcher.CurrentDispatcher;
            string desc = "line one" + Environment.NewLine + "with | pipe";

            AlertViewModel.Instance.NewAlert(AlertType.DiskSpace, AlertSeverity.Warning, "Disk", desc, AlertViewModel.diskSpaceFaqLink, 24);

            string[] lines = File.ReadAllLines(Path.Combine(folder, "alerts.txt"));
            Assert.Single(lines);
            AlertModel read = new AlertModel(lines[0]);
            Assert.Equal(AlertType.DiskSpace, read.Type);
            Assert.Equal(AlertSeverity.Warning, read.Severity);
            Assert.Equal("Disk", read.Title);
            Assert.Equal(desc, read.Description);
            Assert.Equal(AlertViewModel.diskSpaceFaqLink, read.FaqLink);
            Assert.False(read.Acknowledged);
            Assert.Equal(read.ToString(), lines[0]);
        }

        [Fact]
        public void ShortLineKeepsDefaultsAndSeverityPicksTheIcon()
        {
            AlertModel read = new AlertModel("1/2/2011 3:04:05 AM|2|1|Title");
            Assert.Equal(new DateTime(2011, 1, 2, 3, 4, 5), read.TimeStamp);
            Assert.Equal(AlertSeverity.Error, read.Severity);
            Assert.Null(read.Description);
            Assert.False(read.Acknowledged);
            Assert.EndsWith("AlertErrorIcon.png", read.Icon);
            Assert.Throws<FormatException>(() => new AlertModel("not a date|0"));
        }
    }
}
