/*
 * Runs the main window of a tray application that logs in to AdSense with the saved username and
 * password. It shows today's and last month's summaries and builds per-product and payment
 * reports. Every network call runs on a BackgroundWorker: a click handler or timer reads the
 * controls and disables them, DoWork logs in and puts the data in e.Result, and RunWorkerCompleted
 * fills the views on the UI thread and re-enables the controls. Settings.Default is shared state
 * whose changes reach the timers and status bar through Default_PropertyChanged. The license
 * chosen at load decides whether trial text, the purchase link and the rotating banner appear.
 */
using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using GoogleAdsenseChecker.Properties;
using GoogleAdsenseChecker.Data;
using GoogleAdsenseChecker.Google;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Text;
using GoogleAdsenseChecker.Reports;
using System.Media;
using System.Reflection;
using System.Net;

namespace GoogleAdsenseChecker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Local time of the last cash-register sound. MinValue means none has played yet, so the
        /// first refresh over the threshold plays it. It is reset to MinValue when the threshold
        /// setting changes.
        /// </summary>
        private DateTime _lastSoundPlayed = DateTime.MinValue;
        /// <summary>
        /// Set when each refresh finishes, whether it succeeded or failed; timerNextUpdate_Tick
        /// counts down from it.
        /// </summary>
        private DateTime _lastUpdateDateTime;
        /// <summary>
        /// Built once in frmMain_Load, where its evaluation status decides the trial display.
        /// </summary>
        private CryptoLicense _license;
        /// <summary>
        /// Sender of the refresh in progress, kept because RunWorkerCompleted does not receive it.
        /// A ToolStripButton means the toolbar, a ToolStripDropDownItem means the tray menu item, a
        /// Timer means the automatic refresh and null means the call from Load. The type decides
        /// how errors and notifications are reported.
        /// </summary>
        private object _refreshSender;

        public frmMain()
        {
            InitializeComponent();
            // Forces en-US formatting on the UI thread, so the {0:C}, {0:N0} and date text in
            // notifications and the status bar follow US conventions whatever the system locale
            // is.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // Keeps the timers and status label in step with settings changed in frmSettings while
            // the form is open.
            Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Setting these indexes raises the SelectedIndexChanged handlers: index 0 puts both
            // report views in content mode, and index 1 (Last 7 days) disables the custom date
            // pickers.
            ddlProduct.SelectedIndex = 0;
            ddlDateRangeType.SelectedIndex = 1;
            ddlPaymentDateRange.SelectedIndex = 0;
            toolStripStatusLabelNextUpdate.Visible = Settings.Default.ShowInfoInStatusBar;

            // With no username saved, the settings dialog is shown modally before the first
            // refresh, so the login has credentials.
            if (string.IsNullOrEmpty(Settings.Default.Username))
            {
                frmSettings sf = new frmSettings();
                sf.ShowDialog();
            }

            // A license code equal to the default registration code, after trimming and lowering,
            // is replaced by the trial license code; any other code is validated as entered.
            if (Settings.Default.LicenseCode.Trim().ToLower() == Resources.DefaultRegistrationCode)
            {
                _license = new CryptoLicense(Resources.TrialLicenseCode, Resources.ValidationKey);
            }
            else
            {
                _license = new CryptoLicense(Settings.Default.LicenseCode, Resources.ValidationKey);
            }

            // Evaluation licenses show the days left, the purchase link and the 70-pixel banner
            // row; a full license sets that row to height 0, which hides the banner.
            if (_license.IsEvaluationLicense())
            {
                toolStripStatusLabelStatus.Text = "Status: Idle";
                toolStripStatusLabelTrial.Text = string.Format("{0} days left in your trial period", _license.RemainingUsageDays);
                toolStripStatusLabelNextUpdate.Text = "";
                lnkPurchaseNow.Visible = true;
                toolStripStatusLabelTrial.Visible = true;

                tableLayoutPanelMain.RowStyles[0].Height = 70;
            }
            else
            {
                lnkPurchaseNow.Visible = false;
                toolStripStatusLabelTrial.Visible = false;
                tableLayoutPanelMain.RowStyles[0].Height = 0;
            }

            // The sender is null, so a failure here only shows in the status label, while a
            // success can still raise the balloon notification.
            resfreshData(null, null);

            // Disabling the menu item first keeps a manual check from calling RunWorkerAsync on
            // the busy worker; the completed handler enables it again.
            if (Settings.Default.CheckForUpdates)
            {
                checkForUpdatesToolStripMenuItem.Enabled = false;
                backgroundCheckForUpdates.RunWorkerAsync(false);
            }
        }

        /// <summary>
        /// Called for each setting that changes; properties not listed here are read again at their
        /// next use.
        /// </summary>
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AutomaticRefreshEnabled":
                    // Both timers share the flag. When it is off, the countdown text is cleared,
                    // since timerNextUpdate no longer rewrites it.
                    timerRefresh.Enabled = timerNextUpdate.Enabled = Settings.Default.AutomaticRefreshEnabled;
                    if (!timerNextUpdate.Enabled)
                    {
                        toolStripStatusLabelNextUpdate.Text = "";
                    }
                    break;
                case "RefreshInterval":
                    // The interval is in milliseconds, the same unit timerNextUpdate_Tick adds to
                    // the last update time.
                    timerRefresh.Interval = Settings.Default.RefreshInterval;
                    break;
                case "CheckForUpdates":
                    timerCheckForUpdates.Enabled = Settings.Default.CheckForUpdates;
                    break;
                case "ShowInfoInStatusBar":
                    toolStripStatusLabelNextUpdate.Visible = Settings.Default.ShowInfoInStatusBar;
                    break;
                case "PlaySoundThreshold":
                    // Forgetting the last play lets a new threshold trigger the sound again today.
                    _lastSoundPlayed = DateTime.MinValue;
                    break;
            }
        }

        /// <summary>
        /// Restores the window from the tray only once a username exists; otherwise the
        /// double-click does nothing.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.Username))
            {
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
                Show();
                Activate();
            }
        }

        /// <summary>
        /// The tray menu's Reports item restores the window through the same path as a
        /// double-click.
        /// </summary>
        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIcon_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// A close by the user only hides the window, so the tray icon and timers keep running.
        /// Application.Exit gives a different CloseReason and lets the form close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the application; FormClosing lets this through because the reason is not
            // UserClosing.
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout af = new frmAbout();
            af.ShowDialog();
        }

        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            frmAbout af = new frmAbout();
            af.ShowDialog();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings sf = new frmSettings();
            sf.ShowDialog();
        }

        /// <summary>
        /// The date pickers and their labels apply only to the Custom entry at index 0.
        /// </summary>
        private void ddlDateRangeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblDateFrom.Enabled =
                lblDateTo.Enabled =
                dpReportDateFrom.Enabled =
                dpReportDateTo.Enabled =
                    ddlDateRangeType.SelectedIndex == 0;
        }

        /// <summary>
        /// Failures to open the URL are shown in a message box instead of being thrown out of the
        /// handler.
        /// </summary>
        private void lnkPurchaseNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Resources.PurchaseURL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Entry point for every refresh: tray menu item, toolbar button, refresh timer and Load.
        /// The buttons and timers are stopped before the worker starts, because RunWorkerAsync
        /// throws if a refresh is still running; the completed handler restarts them.
        /// </summary>
        private void resfreshData(object sender, EventArgs e)
        {
            _refreshSender = sender;

            refreshNowToolStripMenuItem.Enabled = false;
            toolStripStatusLabelStatus.Text = "Status: Updating..";
            toolStripButtonRefreshNow.Enabled = false;
            timerRefresh.Stop();
            timerNextUpdate.Stop();
            toolStripStatusLabelNextUpdate.Text = "";

            backgroundRefreshNow.RunWorkerAsync();
        }

        private void backgroundRefreshNow_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each run logs in with a new AdSense object, so no session is shared between runs or
            // workers.
            AdSense adSense = new AdSense();
            adSense.Login(Settings.Default.Username, Settings.Default.Password);

            ReportData today = adSense.GetSummaryReports(AdSense.SimpleDateRange.Today);
            ReportData lastMonth = adSense.GetSummaryReports(AdSense.SimpleDateRange.LastMonth);

            // The array order, today then last month, is the order the completed handler reads by
            // index.
            e.Result = new ReportData[] { today, lastMonth };
        }

        private void backgroundRefreshNow_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. An exception from the login or either report arrives here in
            // e.Error instead of being thrown.
            if (e.Error == null)
            {
                ReportData todayReportData = ((ReportData[])e.Result)[0];
                ReportData monthlyReportData = ((ReportData[])e.Result)[1];
                summaryReport.UpdateData(todayReportData, monthlyReportData);

                // The balloon is skipped only when the toolbar button started the refresh.
                if (Settings.Default.ShowNotification && !(_refreshSender is ToolStripButton))
                {
                    showNotification(todayReportData);
                }

                if (Settings.Default.PlaySound)
                {
                    // Example: content earnings of 1.20, domains with null earnings and search at
                    // 0.30 give 1.50, and a threshold of 1.00 plays the sound if it has not played
                    // today.
                    decimal todayEarnings = calculateTotalEarnings(todayReportData);

                    if (todayEarnings >= Settings.Default.PlaySoundThreshold)
                    {
                        // Plays at most once a day. The date of the last play is compared with
                        // today's.
                        if (DateTime.Today != _lastSoundPlayed.Date)
                        {
                            using (SoundPlayer soundPlayer = new SoundPlayer(Resources.CashRegister))
                            {
                                soundPlayer.Play();
                            }

                            // The full time is stored, but only its date is compared, so the next
                            // play can come after midnight.
                            _lastSoundPlayed = DateTime.Now;
                        }
                    }
                }

                toolStripStatusLabelStatus.Text = "Last update: " + DateTime.Now;
            }
            else
            {
                // Error reporting follows the sender: a tray menu item gets an error balloon, the
                // toolbar button gets a message box, and the timer or Load get only the status
                // text below.
                if (_refreshSender is ToolStripDropDownItem)
                {
                    notifyIcon.ShowBalloonTip(Settings.Default.NotificationPeriod, Application.ProductName, e.Error.Message, ToolTipIcon.Error);
                }
                else if (_refreshSender is ToolStripButton)
                {
                    MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                toolStripStatusLabelStatus.Text = "Last error: " + e.Error.Message;
            }

            // Start after Stop begins a full interval, so the next automatic refresh comes one
            // RefreshInterval after this one finished, not after it began.
            if (Settings.Default.AutomaticRefreshEnabled)
            {
                timerRefresh.Start();
                timerNextUpdate.Start();
            }
            // Set after a failure too, so the countdown always measures from the latest attempt.
            _lastUpdateDateTime = DateTime.Now;
            refreshNowToolStripMenuItem.Enabled = true;
            toolStripButtonRefreshNow.Enabled = true;
        }

        /// <summary>
        /// Builds the balloon text from the total of all three products plus the first AdSense for
        /// Content summary row. Each null column shows a dash, and the row lines are left out when
        /// the content table is empty.
        /// </summary>
        private void showNotification(ReportData reportData)
        {
            decimal totalEarnings = calculateTotalEarnings(reportData);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Total Earnings: {0:C}\r\n", totalEarnings);

            if (reportData.AdSenseForContentSummary.Rows.Count > 0)
            {
                ReportData.AdSenseForContentSummaryRow row =
                    reportData.AdSenseForContentSummary[0];

                if (!row.IsImpressionsNull())
                {
                    sb.AppendFormat("Impressions: {0:N0}\r\n", row.Impressions);
                }
                else
                {
                    sb.Append("Impressions: -\r\n");
                }

                if (!row.IsClicksNull())
                {
                    sb.AppendFormat("Clicks: {0:N0}\r\n", row.Clicks);
                }
                else
                {
                    sb.Append("Clicks: -\r\n");
                }

                if (!row.IsCTRNull())
                {
                    // P multiplies by 100, so a CTR of 0.0125 shows as 1.25 percent with two
                    // decimals.
                    sb.AppendFormat("CTR: {0:P}\r\n", row.CTR);
                }
                else
                {
                    sb.Append("CTR: -\r\n");
                }

                if (!row.IseCPMNull())
                {
                    sb.AppendFormat("eCPM: {0:C}\r\n", row.eCPM);
                }
                else
                {
                    sb.Append("eCPM: -\r\n");
                }
            }

            notifyIcon.ShowBalloonTip(Settings.Default.NotificationPeriod, Application.ProductName, sb.ToString(), ToolTipIcon.Info);
        }

        /// <summary>
        /// Adds the Earnings of the first row of each product summary, skipping empty tables and
        /// null values; with no data it returns 0.
        /// </summary>
        private decimal calculateTotalEarnings(ReportData reportData)
        {
            decimal totalEarnings = 0;

            if (reportData.AdSenseForContentSummary.Rows.Count > 0)
            {
                if (!reportData.AdSenseForContentSummary[0].IsEarningsNull())
                    totalEarnings += reportData.AdSenseForContentSummary[0].Earnings;
            }

            if (reportData.AdSenseForDomainsSummary.Rows.Count > 0)
            {
                if (!reportData.AdSenseForDomainsSummary[0].IsEarningsNull())
                    totalEarnings += reportData.AdSenseForDomainsSummary[0].Earnings;
            }

            if (reportData.AdSenseForSearchSummary.Rows.Count > 0)
            {
                if (!reportData.AdSenseForSearchSummary[0].IsEarningsNull())
                    totalEarnings += reportData.AdSenseForSearchSummary[0].Earnings;
            }

            return totalEarnings;
        }

        /// <summary>
        /// timerNextUpdate has no interval set, so it ticks at the Timer default of 100 ms.
        /// Example: with a RefreshInterval of 600000 and a last update at 10:00:00, the next update
        /// is 10:10:00, so at 10:03:20 the label shows 400. The cast truncates toward zero.
        /// </summary>
        private void timerNextUpdate_Tick(object sender, EventArgs e)
        {
            DateTime nextUpdateDT = _lastUpdateDateTime.AddMilliseconds(Settings.Default.RefreshInterval);
            TimeSpan timeLeft = nextUpdateDT.Subtract(DateTime.Now);

            toolStripStatusLabelNextUpdate.Text = string.Format("Next Update: {0} (seconds)", (int)timeLeft.TotalSeconds);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Old rows are cleared first, so a failed run leaves the data view empty instead of
            // showing the previous report.
            adSenseDataReport.Clear();

            // Starts with a default so the variable is assigned even if no case matches; the combo
            // lists only these three texts.
            ReportProduct product = ReportProduct.AdSenseForContent;

            switch (ddlProduct.SelectedItem.ToString())
            {
                case "AdSense for Content":
                    product = ReportProduct.AdSenseForContent;
                    break;
                case "AdSense for Domains":
                    product = ReportProduct.AdSenseForDomains;
                    break;
                case "AdSense for Search":
                    product = ReportProduct.AdSenseForSearch;
                    break;
            }

            // The picker values are read here on the UI thread and passed to the worker, which
            // must not touch controls.
            DateTime dateFrom = dpReportDateFrom.Value;
            DateTime dateTo = dpReportDateTo.Value;

            AdSense.DateRangeType dateRangeType;
            AdSense.SimpleDateRange simpleDateRange;

            if (ddlDateRangeType.SelectedIndex == 0)
            {
                dateRangeType = AdSense.DateRangeType.Custom;
                // This is a placeholder that satisfies definite assignment; with Custom, the
                // worker uses dateFrom and dateTo and ignores it.
                simpleDateRange = AdSense.SimpleDateRange.Today;
            }
            else
            {
                dateRangeType = AdSense.DateRangeType.Simple;

                switch (ddlDateRangeType.SelectedItem.ToString())
                {
                    case "Last 7 days":
                        simpleDateRange = AdSense.SimpleDateRange.Last7Days;
                        break;
                    case "This month":
                        simpleDateRange = AdSense.SimpleDateRange.ThisMonth;
                        break;
                    case "Last month":
                        simpleDateRange = AdSense.SimpleDateRange.LastMonth;
                        break;
                    case "Since last payment":
                        simpleDateRange = AdSense.SimpleDateRange.SinceLastPayment;
                        break;
                    case "All time":
                        simpleDateRange = AdSense.SimpleDateRange.AllTime;
                        break;
                    default:
                        simpleDateRange = AdSense.SimpleDateRange.AllTime;
                        break;
                }

            }

            // The filter controls stay disabled until the completed handler runs. As a result, the
            // product read there still matches the one sent to the worker, and a second click
            // cannot start the busy worker.
            ddlDateRangeType.Enabled = dpReportDateFrom.Enabled = dpReportDateTo.Enabled =
                ddlProduct.Enabled = btnGenerate.Enabled = false;

            // The array order is the contract with backgroundWorkerReport_DoWork, which unpacks it
            // by index.
            backgroundWorkerReport.RunWorkerAsync(new object[] { product, dateRangeType, simpleDateRange, dateFrom, dateTo });
        }

        private void backgroundWorkerReport_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            ReportProduct product = (ReportProduct)arg[0];
            AdSense.DateRangeType dateRangeType = (AdSense.DateRangeType)arg[1];
            AdSense.SimpleDateRange simpleDateRange = (AdSense.SimpleDateRange)arg[2];
            DateTime dateFrom = (DateTime)arg[3];
            DateTime dateTo = (DateTime)arg[4];

            AdSense adSense = new AdSense();
            adSense.Login(Settings.Default.Username, Settings.Default.Password);

            // Each product puts its own typed DataTable in e.Result; the completed handler casts
            // it back using the product combo.
            switch (product)
            {
                case ReportProduct.AdSenseForContent:
                    if (dateRangeType == AdSense.DateRangeType.Custom)
                    {
                        e.Result = adSense.GetAdSenseForContentReport(dateFrom, dateTo);
                    }
                    else
                    {
                        e.Result = adSense.GetAdSenseForContentReport(simpleDateRange);
                    }

                    break;
                case ReportProduct.AdSenseForDomains:
                    if (dateRangeType == AdSense.DateRangeType.Custom)
                    {
                        e.Result = adSense.GetAdSenseForDomainsReport(dateFrom, dateTo);
                    }
                    else
                    {
                        e.Result = adSense.GetAdSenseForDomainsReport(simpleDateRange);
                    }
                    break;
                case ReportProduct.AdSenseForSearch:
                    if (dateRangeType == AdSense.DateRangeType.Custom)
                    {
                        e.Result = adSense.GetAdSenseForSearchReport(dateFrom, dateTo);
                    }
                    else
                    {
                        e.Result = adSense.GetAdSenseForSearchReport(simpleDateRange);
                    }
                    break;
            }
        }

        private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The cast must match the table type the worker built for the same product; this
                // holds because ddlProduct was disabled while the worker ran.
                switch (ddlProduct.SelectedItem.ToString())
                {
                    case "AdSense for Content":
                        adSenseDataReport.Fill((ReportData.AdSenseForContentReportDataTable)e.Result);
                        adSenseGraphReport.Fill((ReportData.AdSenseForContentReportDataTable)e.Result);
                        break;
                    case "AdSense for Domains":
                        adSenseDataReport.Fill((ReportData.AdSenseForDomainsReportDataTable)e.Result);
                        adSenseGraphReport.Fill((ReportData.AdSenseForDomainsReportDataTable)e.Result);
                        break;
                    case "AdSense for Search":
                        adSenseDataReport.Fill((ReportData.AdSenseForSearchReportDataTable)e.Result);
                        adSenseGraphReport.Fill((ReportData.AdSenseForSearchReportDataTable)e.Result);
                        break;
                }
            }

            ddlDateRangeType.Enabled = btnGenerate.Enabled = true;
            ddlProduct.Enabled = true;

            // The pickers come back only for the Custom range, matching
            // ddlDateRangeType_SelectedIndexChanged.
            if (ddlDateRangeType.SelectedIndex == 0)
            {
                dpReportDateFrom.Enabled = dpReportDateTo.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the data and graph views to the chosen product, the same product btnGenerate_Click
        /// will request and later cast the result for.
        /// </summary>
        private void ddlProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ddlProduct.SelectedItem.ToString())
            {
                case "AdSense for Content":
                    adSenseDataReport.SetMode(ReportProduct.AdSenseForContent);
                    adSenseGraphReport.SetMode(ReportProduct.AdSenseForContent);
                    break;
                case "AdSense for Domains":
                    adSenseDataReport.SetMode(ReportProduct.AdSenseForDomains);
                    adSenseGraphReport.SetMode(ReportProduct.AdSenseForDomains);
                    break;
                case "AdSense for Search":
                    adSenseDataReport.SetMode(ReportProduct.AdSenseForSearch);
                    adSenseGraphReport.SetMode(ReportProduct.AdSenseForSearch);
                    break;
            }
        }

        private void btnGeneratePayment_Click(object sender, EventArgs e)
        {
            adSensePaymentReport.Clear();

            // The combo index is cast straight to the enum: index 0, 1 or 2 becomes the
            // PaymentDateRange with that number, so the item order and the enum must stay aligned.
            AdSense.PaymentDateRange dateRange = (AdSense.PaymentDateRange)ddlPaymentDateRange.SelectedIndex;

            ddlPaymentDateRange.Enabled = btnGeneratePayment.Enabled = false;

            backgroundWorkerPaymentReport.RunWorkerAsync(dateRange);
        }

        private void backgroundWorkerPaymentReport_DoWork(object sender, DoWorkEventArgs e)
        {
            AdSense.PaymentDateRange dateRange = (AdSense.PaymentDateRange)e.Argument;

            AdSense adSense = new AdSense();
            adSense.Login(Settings.Default.Username, Settings.Default.Password);
            e.Result = adSense.GetPaymentReport(dateRange);

        }

        private void backgroundWorkerPaymentReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                adSensePaymentReport.Fill((ReportData.PaymentReportDataTable)e.Result);
            }

            ddlPaymentDateRange.Enabled = btnGeneratePayment.Enabled = true;
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // true shows the "latest version" message even when no update exists. The timer and
            // Load pass false. The item stays disabled while a check runs, because RunWorkerAsync
            // throws if the worker is still busy; the completed handler enables it again.
            checkForUpdatesToolStripMenuItem.Enabled = false;
            backgroundCheckForUpdates.RunWorkerAsync(true);
        }

        private void timerCheckForUpdates_Tick(object sender, EventArgs e)
        {
            // Skips the tick while a check, manual or automatic, is still running, since
            // RunWorkerAsync would throw.
            if (!backgroundCheckForUpdates.IsBusy)
            {
                checkForUpdatesToolStripMenuItem.Enabled = false;
                backgroundCheckForUpdates.RunWorkerAsync(false);
            }
        }

        private void backgroundCheckForUpdates_DoWork(object sender, DoWorkEventArgs e)
        {
            bool showDialog = (bool)e.Argument;
            string latestVersion = null;

            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                // The ticks make every request URL different, so a cache cannot answer with an
                // older file; the body is expected to be a version string such as 1.3.0.0.
                latestVersion = wc.DownloadString(Resources.LatestVersionFile + "?" + DateTime.Now.Ticks);
            }

            // new Version throws on a malformed body; that and any download error reach e.Error,
            // and the completed handler then shows nothing.
            e.Result = new object[] { new Version(latestVersion), showDialog };
        }

        private void backgroundCheckForUpdates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabled first, so a failed check also frees the menu item.
            checkForUpdatesToolStripMenuItem.Enabled = true;
            if (e.Error == null)
            {
                object[] result = (object[])e.Result;
                Version latestVersion = (Version)result[0];
                bool showDialog = (bool)result[1];
                Version currentVersion = Assembly.GetAssembly(typeof(frmMain)).GetName().Version;

                if (currentVersion < latestVersion)
                {
                    if (MessageBox.Show(String.Format("A newer version ({0}) is available.\r\nDo you want to download it?", latestVersion), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(Resources.DownloadURL);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Declining stops the periodic checks; a later change to the
                        // CheckForUpdates setting sets the timer from that setting again through
                        // Default_PropertyChanged.
                        timerCheckForUpdates.Enabled = false;
                    }
                }
                else if (showDialog)
                {
                    MessageBox.Show("You are using the latest version.", this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Repaints the tab control and the visible page during a resize; the Reports page reuses
        /// this handler.
        /// </summary>
        private void tabControl_Resize(object sender, EventArgs e)
        {
            tabControl.Refresh();
            if (tabControl.SelectedTab != null)
            {
                tabControl.SelectedTab.Refresh();
            }
        }

        private void tabPageSummary_Resize(object sender, EventArgs e)
        {
            tabControl.Refresh();
            if (tabControl.SelectedTab != null)
            {
                tabControl.SelectedTab.Refresh();
            }

            // Centers the summary horizontally: a 620-pixel page and a 500-pixel report give a
            // Left of 60, and a wider report gives a negative Left.
            summaryReport.Left = (tabPageSummary.Width - summaryReport.Width) / 2;
        }

        /// <summary>
        /// The Tag holds the name of the image shown and is the only state for the rotation, which
        /// flips every 10 seconds.
        /// </summary>
        private void timerBanner_Tick(object sender, EventArgs e)
        {
            if (pbBanner.Tag.ToString() == "banner1")
            {
                pbBanner.Image = Resources.banner2;
                pbBanner.Tag = "banner2";
            }
            else
            {
                pbBanner.Image = Resources.banner1;
                pbBanner.Tag = "banner1";
            }
        }

        /// <summary>
        /// Opens the URL that belongs to the image currently shown, read from the same Tag the
        /// banner timer sets.
        /// </summary>
        private void pbBanner_Click(object sender, EventArgs e)
        {
            try
            {
                if (pbBanner.Tag.ToString() == "banner1")
                {
                    System.Diagnostics.Process.Start(Resources.BlackHatTechniquesURL);
                }
                else
                {
                    System.Diagnostics.Process.Start(Resources.MainURL);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
