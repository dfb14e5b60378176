using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GoogleAdsenseChecker.Properties;
using GoogleAdsenseChecker.Reports;
using Xunit;

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// The jobs of the main window, run as the program joins them, against the AdSense stand-in.
    /// The window is created behind the licence gate, as Program.Main would after it.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// "Last " matches both "Last update" and "Last error", so this waits for the first refresh
        /// to end, however it ended. On a timeout the status text is shown in the failure.
        /// </summary>
        private static frmMain open()
        {
            frmMain form = new frmMain();
            form.Show();
            Assert.True(Ui.WaitFor(() => status(form).StartsWith("Last ")), status(form));
            return form;
        }

        /// <summary>
        /// Settings.Default is shared across tests. A later test that changes a setting would
        /// otherwise call into this disposed form. A delegate built over the same form and method
        /// compares equal, so -= removes the one the form added.
        /// </summary>
        internal static void Close(frmMain form)
        {
            Settings.Default.PropertyChanged -= (PropertyChangedEventHandler)Delegate.CreateDelegate(typeof(PropertyChangedEventHandler), form, "Default_PropertyChanged");
            form.Dispose();
        }

        private static string status(frmMain form)
        {
            return Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelStatus").Text;
        }

        [Fact]
        public void MainFormShowsBehindTheLicenceGateWithItsResources()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                Assert.Equal("0 days left in your trial period", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelTrial").Text);
                Assert.NotNull(form.Icon);
                Assert.NotNull(Ui.Field<NotifyIcon>(form, "notifyIcon").Icon);
                Close(form);
            });
        }

        [Fact]
        public void RefreshShowsTodaysSummaryNotifiesAndPlaysTheSoundOnce()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                Settings.Default.ShowNotification = true;
                Settings.Default.PlaySound = true;
                // Today's total is 1.25 + 0.50 + 0.25 = 2.00, above this threshold, so the sound
                // plays on the first refresh.
                Settings.Default.PlaySoundThreshold = 1.00m;
                frmMain form = open();
                Assert.StartsWith("Last update: ", status(form));

                string balloon = Ui.Balloon();
                // Content earnings for today plus 0.50 for domains and 0.25 for search.
                Assert.Contains(string.Format("Total Earnings: {0:C}", StandIn.ContentEarnings(0) + 0.75m), balloon);
                // Today's content row has 1,000 impressions and 10 clicks: 10 / 1,000 gives the
                // 1.00 % CTR.
                Assert.Contains("Impressions: 1,000", balloon);
                Assert.Contains("CTR: 1.00 %", balloon);

                DateTime played = Ui.Field<DateTime>(form, "_lastSoundPlayed");
                Assert.NotEqual(DateTime.MinValue, played);
                Ui.Field<ToolStripButton>(form, "toolStripButtonRefreshNow").PerformClick();
                Assert.True(Ui.WaitFor(() => status(form).StartsWith("Last update: ")));
                // The second refresh brings the same figures and leaves the time stamp unchanged,
                // so the sound is not played again.
                Assert.Equal(played, Ui.Field<DateTime>(form, "_lastSoundPlayed"));
                Close(form);
            });
        }

        [Fact]
        public void RefreshWithAWrongPasswordShowsTheSignInError()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt("wrong");
                frmMain form = open();
                Assert.Equal("Last error: The username or password you entered is incorrect", status(form));
                Close(form);
            });
        }

        [Fact]
        public void AutomaticRefreshFollowsItsSettingsAndCountsDown()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                System.Windows.Forms.Timer timerRefresh = Ui.Field<System.Windows.Forms.Timer>(form, "timerRefresh");
                ToolStripStatusLabel nextUpdate = Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelNextUpdate");
                try
                {
                    Assert.True(timerRefresh.Enabled);
                    Assert.True(Ui.WaitFor(() => nextUpdate.Text.StartsWith("Next Update: 59")), nextUpdate.Text);
                    Assert.EndsWith(" (seconds)", nextUpdate.Text);

                    // A settings change reaches the timer at once through the form's handler,
                    // without a save.
                    Settings.Default.AutomaticRefreshEnabled = false;
                    Assert.False(timerRefresh.Enabled);
                    Assert.Equal("", nextUpdate.Text);

                    Settings.Default.AutomaticRefreshEnabled = true;
                    // A one-second interval lets an automatic refresh happen within the wait.
                    Settings.Default.RefreshInterval = 1000;
                    Assert.Equal(1000, timerRefresh.Interval);
                    string before = status(form);
                    Assert.True(Ui.WaitFor(() => status(form) != before && status(form).StartsWith("Last update: ")));
                }
                finally
                {
                    // Restored in finally because the settings outlive this test.
                    Settings.Default.RefreshInterval = 600000;
                    Close(form);
                }
            });
        }

        [Theory]
        [InlineData("AdSense for Content", "Custom")]
        [InlineData("AdSense for Domains", "Last 7 days")]
        [InlineData("AdSense for Search", "This month")]
        public void DataReportListsEachDayWithASummaryAndGraphsThem(string product, string range)
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                DateTime today = DateTime.Today;
                // Custom covers today-9 to today-1, "Last 7 days" covers today-6 to today, and
                // "This month" runs from the 1st to today. On the 15th, for example, "This month"
                // starts 14 days back.
                DateTime from = range == "Custom" ? today.AddDays(-9) : range == "Last 7 days" ? today.AddDays(-6) : today.AddDays(1 - today.Day);
                DateTime to = range == "Custom" ? today.AddDays(-1) : today;
                Ui.Field<TabControl>(form, "tabControl").SelectedIndex = 1;
                Ui.Field<ComboBox>(form, "ddlProduct").SelectedItem = product;
                Ui.Field<ComboBox>(form, "ddlDateRangeType").SelectedItem = range;
                Ui.Field<DateTimePicker>(form, "dpReportDateFrom").Value = from;
                Ui.Field<DateTimePicker>(form, "dpReportDateTo").Value = to;
                Button generate = Ui.Field<Button>(form, "btnGenerate");
                generate.PerformClick();
                Assert.True(Ui.WaitFor(() => generate.Enabled));

                int[] days = StandIn.Days.Where(back => today.AddDays(-back) >= from && today.AddDays(-back) <= to).OrderByDescending(back => back).ToArray();
                // Custom content: 10.25 + 6.25 + 3.25 + 2.25 = 22.00. Each domains day adds 0.50
                // and each search day 0.25.
                decimal earnings = days.Sum(back => product == "AdSense for Content" ? StandIn.ContentEarnings(back) : product == "AdSense for Domains" ? 0.5m : 0.25m);
                ListView list = Ui.Field<ListView>(Ui.Field<AdSenseDataReport>(form, "adSenseDataReport"), "lvReportData");
                Assert.Equal(days.Select(back => today.AddDays(-back).ToString("d")).Concat(new[] { "Summary" }), list.Items.Cast<ListViewItem>().Select(item => item.Text));
                // Column 5 of the Summary row holds the earnings total.
                Assert.Equal(earnings.ToString("C"), list.Items[days.Length].SubItems[5].Text);

                ZedGraph.GraphPane pane = Ui.Field<DevExpress.XtraCharts.ChartControl>(Ui.Field<AdSenseGraphReport>(form, "adSenseGraphReport"), "chartControl").GraphPane;
                // The graph has one point per listed day.
                Assert.Equal(days.Length, pane.CurveList[0].Points.Count);
                Close(form);
            });
        }

        [Fact]
        public void PaymentReportListsThePaymentsOfTheRange()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                Ui.Field<TabControl>(form, "tabControl").SelectedIndex = 2;
                Ui.Field<ComboBox>(form, "ddlPaymentDateRange").SelectedItem = "Last 3 months";
                Button generate = Ui.Field<Button>(form, "btnGeneratePayment");
                generate.PerformClick();
                Assert.True(Ui.WaitFor(() => generate.Enabled));

                ListView list = Ui.Field<ListView>(Ui.Field<AdSensePaymentReport>(form, "adSensePaymentReport"), "lvPayments");
                // Payments 20 and 50 days back fall within three months, newest first; the one 200
                // days back does not.
                Assert.Equal(new[] { "Payment 50", "Payment 20" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
                Assert.Equal("$10.00", list.Items[0].SubItems[2].Text);
                Close(form);
            });
        }

        [Fact]
        public void UpdateCheckOffersANewerVersionAndSaysWhenThisIsTheLatest()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                Settings.Default.CheckForUpdates = true;
                IWebProxy systemProxy = WebRequest.DefaultWebProxy;
                using (VersionFileProxy versionFile = new VersionFileProxy("9.9.9.9"))
                {
                    WebRequest.DefaultWebProxy = versionFile.Proxy;
                    try
                    {
                        // Holds the proxy's answers so the startup check is still downloading when
                        // the menu item is chosen.
                        versionFile.Answering.Reset();
                        frmMain form = open();
                        // Choosing the menu item while the startup check is still downloading.
                        Ui.Field<ToolStripMenuItem>(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                        versionFile.Answering.Set();
                        // Only one message appears, although two checks were started.
                        Assert.True(Ui.WaitFor(() => Ui.Messages.Count == 1));
                        Assert.Equal("A newer version (9.9.9.9) is available.\r\nDo you want to download it?", Ui.Messages[0]);
                        // Through a proxy the request line carries the full address, followed here
                        // by a query string.
                        Assert.StartsWith("GET " + Resources.LatestVersionFile + "?", versionFile.Requests[0]);
                        // The periodic update timer is off after a check that found a newer
                        // version.
                        Assert.False(Ui.Field<System.Windows.Forms.Timer>(form, "timerCheckForUpdates").Enabled);

                        // Matches this assembly's version, so the next check finds nothing newer.
                        versionFile.Version = "1.0.0.0";
                        Ui.Field<ToolStripMenuItem>(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                        Assert.True(Ui.WaitFor(() => Ui.Messages.Count == 2));
                        Assert.Equal("You are using the latest version.", Ui.Messages[1]);
                        Close(form);
                    }
                    finally
                    {
                        // DefaultWebProxy is process-wide, so the system proxy is put back
                        // whatever the outcome.
                        WebRequest.DefaultWebProxy = systemProxy;
                        Settings.Default.CheckForUpdates = false;
                    }
                }
            });
        }

        [Fact]
        public void ClosingHidesToTheTrayUntilReportsShowsItOnceAUserIsSet()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                ToolStripMenuItem reports = Ui.Field<ToolStripMenuItem>(form, "reportsToolStripMenuItem");
                // Closing only hides the window; the form stays usable from the tray menu.
                form.Close();
                Assert.False(form.Visible);
                // With no username, Reports leaves the window hidden.
                Settings.Default.Username = "";
                reports.PerformClick();
                Assert.False(form.Visible);
                Settings.Default.Username = StandIn.Email;
                reports.PerformClick();
                Assert.True(form.Visible);

                Ui.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                // Exit disposes the form; Close is still needed to unhook the settings handler.
                Assert.True(Ui.WaitFor(() => form.IsDisposed));
                Close(form);
            });
        }

        [Fact]
        public void TrialBannerAlternatesAndPurchaseLinksHandTheirAddressesOn()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = open();
                PictureBox banner = Ui.Field<PictureBox>(form, "pbBanner");
                // The 70-pixel first row holds the trial banner.
                Assert.Equal(70, Ui.Field<TableLayoutPanel>(form, "tableLayoutPanelMain").RowStyles[0].Height);
                Assert.True(Ui.Field<LinkLabel>(form, "lnkPurchaseNow").Visible);
                Assert.Equal("banner1", banner.Tag);
                System.Windows.Forms.Timer timerBanner = Ui.Field<System.Windows.Forms.Timer>(form, "timerBanner");
                // A short interval lets the banner alternate within the wait.
                timerBanner.Interval = 50;
                Assert.True(Ui.WaitFor(() => "banner2".Equals(banner.Tag)));
                Assert.True(Ui.WaitFor(() => "banner1".Equals(banner.Tag)));
                timerBanner.Stop();

                // Mono first tries an address as a program path under the working directory: the
                // programs put there note which address was handed on, and none is opened.
                string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                string opened = Path.Combine(directory, "opened.txt");
                foreach (string url in new[] { Resources.BlackHatTechniquesURL, Resources.MainURL, Resources.PurchaseURL })
                {
                    string program = Path.Combine(directory, url.Replace("://", ":/"));
                    Directory.CreateDirectory(Path.GetDirectoryName(program));
                    File.WriteAllText(program, "#!/bin/sh\necho " + url + " >> " + opened + "\n");
                    Process.Start("chmod", "+x " + program).WaitForExit();
                }
                string workingDirectory = Environment.CurrentDirectory;
                Environment.CurrentDirectory = directory;
                try
                {
                    // OnClick is protected, and PictureBox has no PerformClick.
                    MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    click.Invoke(banner, new object[] { EventArgs.Empty });
                    Assert.True(Ui.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 1));
                    // Switching to banner2 makes the next click hand on the banner's other
                    // address.
                    timerBanner.Start();
                    Assert.True(Ui.WaitFor(() => "banner2".Equals(banner.Tag)));
                    timerBanner.Stop();
                    click.Invoke(banner, new object[] { EventArgs.Empty });
                    Assert.True(Ui.WaitFor(() => File.ReadAllLines(opened).Length == 2));
                    LinkLabel buyNow = Ui.Field<LinkLabel>(form, "lnkPurchaseNow");
                    MethodInfo linkClick = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                    linkClick.Invoke(buyNow, new object[] { new LinkLabelLinkClickedEventArgs(buyNow.Links[0]) });
                    Assert.True(Ui.WaitFor(() => File.ReadAllLines(opened).Length == 3));
                    Assert.Equal(new[] { Resources.BlackHatTechniquesURL, Resources.MainURL, Resources.PurchaseURL }, File.ReadAllLines(opened));

                    // With the purchase program gone, the next link click fails and the form shows
                    // the error instead of throwing.
                    File.Delete(Path.Combine(directory, Resources.PurchaseURL.Replace("://", ":/")));
                    linkClick.Invoke(buyNow, new object[] { new LinkLabelLinkClickedEventArgs(buyNow.Links[0]) });
                    Assert.Equal(new[] { "Cannot find the specified file" }, Ui.Messages);
                }
                finally
                {
                    // The working directory is process-wide, so it is restored even on failure.
                    Environment.CurrentDirectory = workingDirectory;
                    Close(form);
                }
            });
        }
    }
}
