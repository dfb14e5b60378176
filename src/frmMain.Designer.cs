namespace GoogleAdsenseChecker
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemSep1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemSep2;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.ComponentModel.BackgroundWorker backgroundRefreshNow;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSummary;
        private System.Windows.Forms.TabPage tabPageReports;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTrial;
        private System.Windows.Forms.GroupBox gpReportFilter;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.ComboBox ddlDateRangeType;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.DateTimePicker dpReportDateTo;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.DateTimePicker dpReportDateFrom;
        private System.Windows.Forms.Button btnGenerate;
        private GoogleAdsenseChecker.Data.ReportData reportData;
        private System.ComponentModel.BackgroundWorker backgroundWorkerReport;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private GoogleAdsenseChecker.Reports.SummaryReport summaryReport;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshNow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNextUpdate;
        private System.Windows.Forms.Timer timerNextUpdate;
        private System.Windows.Forms.TabControl tabControlReport;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.TabPage tabPageGraph;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.TabPage tabPagePayments;
        private System.Windows.Forms.GroupBox gbPaymentsReportFilter;
        private System.Windows.Forms.Button btnGeneratePayment;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.ComboBox ddlPaymentDateRange;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPaymentReport;
        private GoogleAdsenseChecker.Reports.AdSensePaymentReport adSensePaymentReport;
        private System.Windows.Forms.LinkLabel lnkPurchaseNow;
        private System.Windows.Forms.Timer timerCheckForUpdates;
        private System.ComponentModel.BackgroundWorker backgroundCheckForUpdates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.PictureBox pbBanner;
        private System.Windows.Forms.Timer timerBanner;
        private GoogleAdsenseChecker.Reports.AdSenseDataReport adSenseDataReport;
        private GoogleAdsenseChecker.Reports.AdSenseGraphReport adSenseGraphReport;
        private System.Windows.Forms.ComboBox ddlProduct;
        private System.Windows.Forms.Label lblProduct;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundRefreshNow = new System.ComponentModel.BackgroundWorker();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefreshNow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelNextUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTrial = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSummary = new System.Windows.Forms.TabPage();
            this.summaryReport = new GoogleAdsenseChecker.Reports.SummaryReport();
            this.tabPageReports = new System.Windows.Forms.TabPage();
            this.tabControlReport = new System.Windows.Forms.TabControl();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.adSenseDataReport = new GoogleAdsenseChecker.Reports.AdSenseDataReport();
            this.tabPageGraph = new System.Windows.Forms.TabPage();
            this.adSenseGraphReport = new GoogleAdsenseChecker.Reports.AdSenseGraphReport();
            this.gpReportFilter = new System.Windows.Forms.GroupBox();
            this.ddlProduct = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dpReportDateTo = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dpReportDateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.ddlDateRangeType = new System.Windows.Forms.ComboBox();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.tabPagePayments = new System.Windows.Forms.TabPage();
            this.adSensePaymentReport = new GoogleAdsenseChecker.Reports.AdSensePaymentReport();
            this.gbPaymentsReportFilter = new System.Windows.Forms.GroupBox();
            this.lblView = new System.Windows.Forms.Label();
            this.ddlPaymentDateRange = new System.Windows.Forms.ComboBox();
            this.btnGeneratePayment = new System.Windows.Forms.Button();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPaymentReport = new System.ComponentModel.BackgroundWorker();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lnkPurchaseNow = new System.Windows.Forms.LinkLabel();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.timerNextUpdate = new System.Windows.Forms.Timer(this.components);
            this.timerCheckForUpdates = new System.Windows.Forms.Timer(this.components);
            this.backgroundCheckForUpdates = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pbBanner = new System.Windows.Forms.PictureBox();
            this.timerBanner = new System.Windows.Forms.Timer(this.components);
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportData = new GoogleAdsenseChecker.Data.ReportData();
            this.contextMenuStripNotify.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            this.tabPageReports.SuspendLayout();
            this.tabControlReport.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.tabPageGraph.SuspendLayout();
            this.gpReportFilter.SuspendLayout();
            this.tabPagePayments.SuspendLayout();
            this.gbPaymentsReportFilter.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportData)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = this.ProductName;
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportsToolStripMenuItem,
            this.refreshNowToolStripMenuItem,
            this.toolStripMenuItem1,
            this.settingsToolStripMenuItem,
            this.toolStripMenuItemSep1,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItemSep2,
            this.exitToolStripMenuItem});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(171, 160);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.Click += new System.EventHandler(this.reportsToolStripMenuItem_Click);
            // 
            // refreshNowToolStripMenuItem
            // 
            this.refreshNowToolStripMenuItem.Name = "refreshNowToolStripMenuItem";
            this.refreshNowToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.refreshNowToolStripMenuItem.Text = "Refresh Now";
            this.refreshNowToolStripMenuItem.Click += new System.EventHandler(this.resfreshData);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSep1
            // 
            this.toolStripMenuItemSep1.Name = "toolStripMenuItemSep1";
            this.toolStripMenuItemSep1.Size = new System.Drawing.Size(167, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSep2
            // 
            this.toolStripMenuItemSep2.Name = "toolStripMenuItemSep2";
            this.toolStripMenuItemSep2.Size = new System.Drawing.Size(167, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // backgroundRefreshNow
            // 
            this.backgroundRefreshNow.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundRefreshNow_DoWork);
            this.backgroundRefreshNow.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundRefreshNow_RunWorkerCompleted);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefreshNow,
            this.toolStripSeparator2,
            this.toolStripButtonSettings,
            this.toolStripSeparator1,
            this.toolStripButtonAbout});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(634, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // toolStripButtonRefreshNow
            // 
            this.toolStripButtonRefreshNow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefreshNow.Image")));
            this.toolStripButtonRefreshNow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefreshNow.Name = "toolStripButtonRefreshNow";
            this.toolStripButtonRefreshNow.Size = new System.Drawing.Size(94, 22);
            this.toolStripButtonRefreshNow.Text = "Refresh Now";
            this.toolStripButtonRefreshNow.Click += new System.EventHandler(this.resfreshData);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.Image = global::GoogleAdsenseChecker.Properties.Resources.settings;
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(69, 22);
            this.toolStripButtonSettings.Text = "Settings";
            this.toolStripButtonSettings.ToolTipText = "Settings";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonAbout
            // 
            this.toolStripButtonAbout.Image = global::GoogleAdsenseChecker.Properties.Resources.about;
            this.toolStripButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAbout.Name = "toolStripButtonAbout";
            this.toolStripButtonAbout.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonAbout.Text = "About";
            this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabelNextUpdate,
            this.toolStripStatusLabelTrial});
            this.statusStrip.Location = new System.Drawing.Point(0, 592);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(634, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(64, 17);
            this.toolStripStatusLabelStatus.Text = "Status: Idle";
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelNextUpdate
            // 
            this.toolStripStatusLabelNextUpdate.Name = "toolStripStatusLabelNextUpdate";
            this.toolStripStatusLabelNextUpdate.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabelTrial
            // 
            this.toolStripStatusLabelTrial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelTrial.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelTrial.Name = "toolStripStatusLabelTrial";
            this.toolStripStatusLabelTrial.Size = new System.Drawing.Size(555, 17);
            this.toolStripStatusLabelTrial.Spring = true;
            this.toolStripStatusLabelTrial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSummary);
            this.tabControl.Controls.Add(this.tabPageReports);
            this.tabControl.Controls.Add(this.tabPagePayments);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 73);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(628, 491);
            this.tabControl.TabIndex = 0;
            this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.AutoScroll = true;
            this.tabPageSummary.Controls.Add(this.summaryReport);
            this.tabPageSummary.Location = new System.Drawing.Point(4, 22);
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSummary.Size = new System.Drawing.Size(620, 465);
            this.tabPageSummary.TabIndex = 0;
            this.tabPageSummary.Text = "Summary";
            this.tabPageSummary.UseVisualStyleBackColor = true;
            this.tabPageSummary.Resize += new System.EventHandler(this.tabPageSummary_Resize);
            // 
            // summaryReport
            // 
            this.summaryReport.AutoSize = true;
            this.summaryReport.BackColor = System.Drawing.Color.Transparent;
            this.summaryReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.summaryReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryReport.Location = new System.Drawing.Point(3, 3);
            this.summaryReport.Name = "summaryReport";
            this.summaryReport.Size = new System.Drawing.Size(614, 459);
            this.summaryReport.TabIndex = 0;
            // 
            // tabPageReports
            // 
            this.tabPageReports.Controls.Add(this.tabControlReport);
            this.tabPageReports.Controls.Add(this.gpReportFilter);
            this.tabPageReports.Location = new System.Drawing.Point(4, 22);
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageReports.Size = new System.Drawing.Size(620, 465);
            this.tabPageReports.TabIndex = 1;
            this.tabPageReports.Text = "Reports";
            this.tabPageReports.UseVisualStyleBackColor = true;
            this.tabPageReports.Resize += new System.EventHandler(this.tabControl_Resize);
            // 
            // tabControlReport
            // 
            this.tabControlReport.Controls.Add(this.tabPageData);
            this.tabControlReport.Controls.Add(this.tabPageGraph);
            this.tabControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlReport.Location = new System.Drawing.Point(10, 144);
            this.tabControlReport.Name = "tabControlReport";
            this.tabControlReport.SelectedIndex = 0;
            this.tabControlReport.Size = new System.Drawing.Size(600, 311);
            this.tabControlReport.TabIndex = 0;
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.adSenseDataReport);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(592, 285);
            this.tabPageData.TabIndex = 0;
            this.tabPageData.Text = "Data";
            this.tabPageData.UseVisualStyleBackColor = true;
            // 
            // adSenseDataReport
            // 
            this.adSenseDataReport.AlternatItemBackColor = System.Drawing.Color.Gainsboro;
            this.adSenseDataReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSenseDataReport.ItemBackColor = System.Drawing.Color.White;
            this.adSenseDataReport.Location = new System.Drawing.Point(3, 3);
            this.adSenseDataReport.Mode = System.Drawing.Color.Empty;
            this.adSenseDataReport.Name = "adSenseDataReport";
            this.adSenseDataReport.Size = new System.Drawing.Size(586, 279);
            this.adSenseDataReport.SummaryItemBackColor = System.Drawing.Color.SkyBlue;
            this.adSenseDataReport.TabIndex = 0;
            // 
            // tabPageGraph
            // 
            this.tabPageGraph.Controls.Add(this.adSenseGraphReport);
            this.tabPageGraph.Location = new System.Drawing.Point(4, 22);
            this.tabPageGraph.Name = "tabPageGraph";
            this.tabPageGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGraph.Size = new System.Drawing.Size(592, 285);
            this.tabPageGraph.TabIndex = 1;
            this.tabPageGraph.Text = "Graph";
            this.tabPageGraph.UseVisualStyleBackColor = true;
            // 
            // adSenseGraphReport
            // 
            this.adSenseGraphReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSenseGraphReport.Location = new System.Drawing.Point(3, 3);
            this.adSenseGraphReport.Name = "adSenseGraphReport";
            this.adSenseGraphReport.Size = new System.Drawing.Size(586, 279);
            this.adSenseGraphReport.TabIndex = 0;
            // 
            // gpReportFilter
            // 
            this.gpReportFilter.Controls.Add(this.ddlProduct);
            this.gpReportFilter.Controls.Add(this.lblProduct);
            this.gpReportFilter.Controls.Add(this.btnGenerate);
            this.gpReportFilter.Controls.Add(this.dpReportDateTo);
            this.gpReportFilter.Controls.Add(this.lblDateTo);
            this.gpReportFilter.Controls.Add(this.dpReportDateFrom);
            this.gpReportFilter.Controls.Add(this.lblDateFrom);
            this.gpReportFilter.Controls.Add(this.ddlDateRangeType);
            this.gpReportFilter.Controls.Add(this.lblDateRange);
            this.gpReportFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpReportFilter.Location = new System.Drawing.Point(10, 10);
            this.gpReportFilter.Name = "gpReportFilter";
            this.gpReportFilter.Padding = new System.Windows.Forms.Padding(10);
            this.gpReportFilter.Size = new System.Drawing.Size(600, 134);
            this.gpReportFilter.TabIndex = 0;
            this.gpReportFilter.TabStop = false;
            this.gpReportFilter.Text = "Filter";
            // 
            // ddlProduct
            // 
            this.ddlProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlProduct.FormattingEnabled = true;
            this.ddlProduct.Items.AddRange(new object[] {
            "AdSense for Content",
            "AdSense for Domains",
            "AdSense for Search"});
            this.ddlProduct.Location = new System.Drawing.Point(86, 13);
            this.ddlProduct.Name = "ddlProduct";
            this.ddlProduct.Size = new System.Drawing.Size(141, 21);
            this.ddlProduct.TabIndex = 6;
            this.ddlProduct.SelectedIndexChanged += new System.EventHandler(this.ddlProduct_SelectedIndexChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 16);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(47, 13);
            this.lblProduct.TabIndex = 5;
            this.lblProduct.Text = "Product:";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGenerate.Location = new System.Drawing.Point(10, 96);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(580, 28);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Generate Report";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // dpReportDateTo
            // 
            this.dpReportDateTo.Location = new System.Drawing.Point(321, 67);
            this.dpReportDateTo.Name = "dpReportDateTo";
            this.dpReportDateTo.Size = new System.Drawing.Size(200, 20);
            this.dpReportDateTo.TabIndex = 2;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(292, 71);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(23, 13);
            this.lblDateTo.TabIndex = 4;
            this.lblDateTo.Text = "To:";
            // 
            // dpReportDateFrom
            // 
            this.dpReportDateFrom.Location = new System.Drawing.Point(86, 67);
            this.dpReportDateFrom.Name = "dpReportDateFrom";
            this.dpReportDateFrom.Size = new System.Drawing.Size(200, 20);
            this.dpReportDateFrom.TabIndex = 1;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(12, 71);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(33, 13);
            this.lblDateFrom.TabIndex = 2;
            this.lblDateFrom.Text = "From:";
            // 
            // ddlDateRangeType
            // 
            this.ddlDateRangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlDateRangeType.FormattingEnabled = true;
            this.ddlDateRangeType.Items.AddRange(new object[] {
            "Custom",
            "Last 7 days",
            "This month",
            "Last month",
            "Since last payment",
            "All time"});
            this.ddlDateRangeType.Location = new System.Drawing.Point(86, 40);
            this.ddlDateRangeType.Name = "ddlDateRangeType";
            this.ddlDateRangeType.Size = new System.Drawing.Size(141, 21);
            this.ddlDateRangeType.TabIndex = 0;
            this.ddlDateRangeType.SelectedIndexChanged += new System.EventHandler(this.ddlDateRangeType_SelectedIndexChanged);
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Location = new System.Drawing.Point(12, 43);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(68, 13);
            this.lblDateRange.TabIndex = 0;
            this.lblDateRange.Text = "Date Range:";
            // 
            // tabPagePayments
            // 
            this.tabPagePayments.Controls.Add(this.adSensePaymentReport);
            this.tabPagePayments.Controls.Add(this.gbPaymentsReportFilter);
            this.tabPagePayments.Location = new System.Drawing.Point(4, 22);
            this.tabPagePayments.Name = "tabPagePayments";
            this.tabPagePayments.Padding = new System.Windows.Forms.Padding(10);
            this.tabPagePayments.Size = new System.Drawing.Size(620, 465);
            this.tabPagePayments.TabIndex = 2;
            this.tabPagePayments.Text = "Payments";
            this.tabPagePayments.UseVisualStyleBackColor = true;
            // 
            // adSensePaymentReport
            // 
            this.adSensePaymentReport.AlternatItemBackColor = System.Drawing.Color.Gainsboro;
            this.adSensePaymentReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSensePaymentReport.ItemBackColor = System.Drawing.Color.White;
            this.adSensePaymentReport.Location = new System.Drawing.Point(10, 97);
            this.adSensePaymentReport.Name = "adSensePaymentReport";
            this.adSensePaymentReport.Size = new System.Drawing.Size(600, 358);
            this.adSensePaymentReport.TabIndex = 0;
            // 
            // gbPaymentsReportFilter
            // 
            this.gbPaymentsReportFilter.Controls.Add(this.lblView);
            this.gbPaymentsReportFilter.Controls.Add(this.ddlPaymentDateRange);
            this.gbPaymentsReportFilter.Controls.Add(this.btnGeneratePayment);
            this.gbPaymentsReportFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPaymentsReportFilter.Location = new System.Drawing.Point(10, 10);
            this.gbPaymentsReportFilter.Name = "gbPaymentsReportFilter";
            this.gbPaymentsReportFilter.Padding = new System.Windows.Forms.Padding(10);
            this.gbPaymentsReportFilter.Size = new System.Drawing.Size(600, 87);
            this.gbPaymentsReportFilter.TabIndex = 0;
            this.gbPaymentsReportFilter.TabStop = false;
            this.gbPaymentsReportFilter.Text = "Filter";
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Location = new System.Drawing.Point(7, 23);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(33, 13);
            this.lblView.TabIndex = 1;
            this.lblView.Text = "View:";
            // 
            // ddlPaymentDateRange
            // 
            this.ddlPaymentDateRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlPaymentDateRange.FormattingEnabled = true;
            this.ddlPaymentDateRange.Items.AddRange(new object[] {
            "Last 3 months",
            "Last 12 months",
            "All time"});
            this.ddlPaymentDateRange.Location = new System.Drawing.Point(46, 20);
            this.ddlPaymentDateRange.Name = "ddlPaymentDateRange";
            this.ddlPaymentDateRange.Size = new System.Drawing.Size(134, 21);
            this.ddlPaymentDateRange.TabIndex = 0;
            // 
            // btnGeneratePayment
            // 
            this.btnGeneratePayment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGeneratePayment.Location = new System.Drawing.Point(10, 49);
            this.btnGeneratePayment.Name = "btnGeneratePayment";
            this.btnGeneratePayment.Size = new System.Drawing.Size(580, 28);
            this.btnGeneratePayment.TabIndex = 1;
            this.btnGeneratePayment.Text = "Generate";
            this.btnGeneratePayment.UseVisualStyleBackColor = true;
            this.btnGeneratePayment.Click += new System.EventHandler(this.btnGeneratePayment_Click);
            // 
            // backgroundWorkerReport
            // 
            this.backgroundWorkerReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerReport_DoWork);
            this.backgroundWorkerReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            // 
            // backgroundWorkerPaymentReport
            // 
            this.backgroundWorkerPaymentReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPaymentReport_DoWork);
            this.backgroundWorkerPaymentReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPaymentReport_RunWorkerCompleted);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Print";
            // 
            // lnkPurchaseNow
            // 
            this.lnkPurchaseNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPurchaseNow.AutoSize = true;
            this.lnkPurchaseNow.BackColor = System.Drawing.Color.Transparent;
            this.lnkPurchaseNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPurchaseNow.Location = new System.Drawing.Point(575, 5);
            this.lnkPurchaseNow.Name = "lnkPurchaseNow";
            this.lnkPurchaseNow.Size = new System.Drawing.Size(53, 13);
            this.lnkPurchaseNow.TabIndex = 0;
            this.lnkPurchaseNow.TabStop = true;
            this.lnkPurchaseNow.Text = "Buy Now!";
            this.lnkPurchaseNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchaseNow_LinkClicked);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = global::GoogleAdsenseChecker.Properties.Settings.Default.AutomaticRefreshEnabled;
            this.timerRefresh.Interval = global::GoogleAdsenseChecker.Properties.Settings.Default.RefreshInterval;
            this.timerRefresh.Tick += new System.EventHandler(this.resfreshData);
            // 
            // timerNextUpdate
            // 
            this.timerNextUpdate.Enabled = global::GoogleAdsenseChecker.Properties.Settings.Default.AutomaticRefreshEnabled;
            this.timerNextUpdate.Tick += new System.EventHandler(this.timerNextUpdate_Tick);
            // 
            // timerCheckForUpdates
            // 
            this.timerCheckForUpdates.Enabled = global::GoogleAdsenseChecker.Properties.Settings.Default.CheckForUpdates;
            this.timerCheckForUpdates.Interval = global::GoogleAdsenseChecker.Properties.Settings.Default.CheckForUpdatesInterval;
            this.timerCheckForUpdates.Tick += new System.EventHandler(this.timerCheckForUpdates_Tick);
            // 
            // backgroundCheckForUpdates
            // 
            this.backgroundCheckForUpdates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundCheckForUpdates_DoWork);
            this.backgroundCheckForUpdates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundCheckForUpdates_RunWorkerCompleted);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pbBanner, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(634, 567);
            this.tableLayoutPanelMain.TabIndex = 4;
            // 
            // pbBanner
            // 
            this.pbBanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBanner.Image = global::GoogleAdsenseChecker.Properties.Resources.banner1;
            this.pbBanner.Location = new System.Drawing.Point(3, 3);
            this.pbBanner.Name = "pbBanner";
            this.pbBanner.Size = new System.Drawing.Size(628, 64);
            this.pbBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbBanner.TabIndex = 1;
            this.pbBanner.TabStop = false;
            this.pbBanner.Tag = "banner1";
            this.pbBanner.Click += new System.EventHandler(this.pbBanner_Click);
            // 
            // timerBanner
            // 
            this.timerBanner.Enabled = true;
            this.timerBanner.Interval = 10000;
            this.timerBanner.Tick += new System.EventHandler(this.timerBanner_Tick);
            // 
            // reportBindingSource
            // 
            this.reportBindingSource.DataMember = "AdSenseForContentReport";
            this.reportBindingSource.DataSource = this.reportData;
            // 
            // reportData
            // 
            this.reportData.DataSetName = "ReportData";
            this.reportData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 614);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.lnkPurchaseNow);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 650);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = this.ProductName;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.contextMenuStripNotify.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageSummary.ResumeLayout(false);
            this.tabPageSummary.PerformLayout();
            this.tabPageReports.ResumeLayout(false);
            this.tabControlReport.ResumeLayout(false);
            this.tabPageData.ResumeLayout(false);
            this.tabPageGraph.ResumeLayout(false);
            this.gpReportFilter.ResumeLayout(false);
            this.gpReportFilter.PerformLayout();
            this.tabPagePayments.ResumeLayout(false);
            this.gbPaymentsReportFilter.ResumeLayout(false);
            this.gbPaymentsReportFilter.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
