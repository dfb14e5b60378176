using System;
using System.Windows.Forms;
using GoogleAdsenseChecker.Properties;
using Xunit;

namespace GoogleAdsenseChecker.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainFormShowsBehindTheLicenceGateWithItsResources()
        {
            Ui.Run(() =>
            {
                Settings.Default.Username = "someone@example.com";
                Settings.Default["GoogleServer"] = "http://127.0.0.1:9";
                Settings.Default.CheckForUpdates = false;
                frmMain form = new frmMain();
                form.Show();
                Assert.True(Ui.WaitFor(() => Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelStatus").Text.StartsWith("Last error")));
                Assert.Equal("0 days left in your trial period", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelTrial").Text);
                Assert.NotNull(form.Icon);
                form.Dispose();
            });
        }
    }
}
