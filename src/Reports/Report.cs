/*
 * Two report views for earnings data. SummaryReport turns one period's ReportData into an HTML
 * page of totals and per-product tables and shows it in an embedded WebBrowser, with an hourly
 * figure taken from a second ReportData. AdSenseGraphReport charts one column of a DataTable
 * against its Date column. Callers call SetMode to pick the product, which resets the chart and
 * refills the metric list, and then Fill to bind a table and enable the toolbar. Changing either
 * drop-down rebinds the plotted column or switches between line and bar views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GoogleAdsenseChecker.Reports
{
    //---------
    //Summary page
    //---------
    public class SummaryReport : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser;

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser fills the control, its context menu is off and script errors are suppressed,
        /// so the generated page shows no script error prompts.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(613, 611);
            this.webBrowser.TabIndex = 0;
            // 
            // SummaryReport
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.webBrowser);
            this.Name = "SummaryReport";
            this.Size = new System.Drawing.Size(613, 611);
            this.ResumeLayout(false);
        }

        public SummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole page as one string on every call. reportData feeds the total and the
        /// three product tables, while lastMonthReportData feeds only the hourly figure. Each
        /// product table reads just the first row of its summary table.
        /// </summary>
        public void UpdateData(Data.ReportData reportData, Data.ReportData lastMonthReportData)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            html.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\" >");
            html.Append("<head>");
            // Inline stylesheet; the alt class shades every second row of the product tables.
            html.Append("<style>");
            html.Append("body{font-family:Tahoma,Verdana,Segoe,sans-serif;font-size: 11pt;}");
            html.Append(".container{margin: auto;width: 400px;}");
            html.Append(".infoTable{width: 100%;border: solid 1px #A0A0A0;margin: 10px;}");
            html.Append(".infoTable th{background-color: #4682B4;color: #FFFFFF;height: 26px;text-align:center;}");
            html.Append(".infoTable tr.alt td{background-color: #DCDCDC;}");
            html.Append(".infoTable tr td{width:50%;}");
            html.Append("</style>");
            html.Append("</head>");
            html.Append("<body>");

            html.Append("<div class=\"container\">");
            html.Append("<table class=\"infoTable\">");
            html.Append("<tr><th>Total Earnings</th></tr>");
            // The C format uses the current culture's currency symbol, with two decimals by
            // default.
            html.AppendFormat("<tr><td align=\"center\"><b>{0:C}</b></td></tr>", calculateTotalEarnings(reportData));
            html.Append("</table>");

            html.Append("<table class=\"infoTable\">");
            html.Append("<tr><th colspan=\"2\">AdSense for Content</th></tr>");
            // An empty summary table gives a single "No data available" row in place of the five
            // metric rows; the same pattern repeats for each product.
            if (reportData.AdSenseForContentSummary.Rows.Count != 0)
            {
                html.AppendFormat("<tr><td>Page impressions</td><td>{0:N0}</td></tr>", reportData.AdSenseForContentSummary.Rows[0]["Impressions"]);
                html.AppendFormat("<tr class=\"alt\"><td>Clicks</td><td>{0:N0}</td></tr>", reportData.AdSenseForContentSummary.Rows[0]["Clicks"]);
                // The P format multiplies by 100, so the CTR column must hold a fraction: 0.0125
                // shows as 1.25 %.
                html.AppendFormat("<tr><td>Page CTR</td><td>{0:P}</td></tr>", reportData.AdSenseForContentSummary.Rows[0]["CTR"]);
                html.AppendFormat("<tr class=\"alt\"><td>Page eCPM</td><td>{0:C}</td></tr>", reportData.AdSenseForContentSummary.Rows[0]["eCPM"]);
                html.AppendFormat("<tr><td>Earnings</td><td>{0:C}</td></tr>", reportData.AdSenseForContentSummary.Rows[0]["Earnings"]);
            }
            else
            {
                html.Append("<tr><td colspan=\"2\" align=\"center\">No data available</td></tr>");
            }
            html.Append("</table>");

            html.Append("<table class=\"infoTable\">");
            html.Append("<tr><th colspan=\"2\">AdSense for Domains</th></tr>");
            if (reportData.AdSenseForDomainsSummary.Rows.Count != 0)
            {
                // These column names (TotalImpressions, LandingImpressions, ResultsImpressions)
                // are the graph's metric labels with the spaces removed.
                html.AppendFormat("<tr><td>Total page impressions</td><td>{0:N0}</td></tr>", reportData.AdSenseForDomainsSummary.Rows[0]["TotalImpressions"]);
                html.AppendFormat("<tr class=\"alt\"><td>Landing page impressions</td><td>{0:N0}</td></tr>", reportData.AdSenseForDomainsSummary.Rows[0]["LandingImpressions"]);
                html.AppendFormat("<tr><td>Results page impressions</td><td>{0:N0}</td></tr>", reportData.AdSenseForDomainsSummary.Rows[0]["ResultsImpressions"]);
                html.AppendFormat("<tr class=\"alt\"><td>Page eCPM</td><td>{0:C}</td></tr>", reportData.AdSenseForDomainsSummary.Rows[0]["eCPM"]);
                html.AppendFormat("<tr><td>Earnings</td><td>{0:C}</td></tr>", reportData.AdSenseForDomainsSummary.Rows[0]["Earnings"]);
            }
            else
            {
                html.Append("<tr><td colspan=\"2\" align=\"center\">No data available</td></tr>");
            }
            html.Append("</table>");


            html.Append("<table class=\"infoTable\">");
            html.Append("<tr><th colspan=\"2\">AdSense for Search</th></tr>");
            if (reportData.AdSenseForSearchSummary.Rows.Count != 0)
            {
                html.AppendFormat("<tr><td>Queries</td><td>{0:N0}</td></tr>", reportData.AdSenseForSearchSummary.Rows[0]["Queries"]);
                html.AppendFormat("<tr class=\"alt\"><td>Clicks</td><td>{0:N0}</td></tr>", reportData.AdSenseForSearchSummary.Rows[0]["Clicks"]);
                html.AppendFormat("<tr><td>CTR</td><td>{0:P}</td></tr>", reportData.AdSenseForSearchSummary.Rows[0]["CTR"]);
                html.AppendFormat("<tr class=\"alt\"><td>eCPM</td><td>{0:C}</td></tr>", reportData.AdSenseForSearchSummary.Rows[0]["eCPM"]);
                html.AppendFormat("<tr><td>Earnings</td><td>{0:C}</td></tr>", reportData.AdSenseForSearchSummary.Rows[0]["Earnings"]);
            }
            else
            {
                html.Append("<tr><td colspan=\"2\" align=\"center\">No data available</td></tr>");
            }
            html.Append("</table>");

            html.Append("<table class=\"infoTable\">");
            html.Append("<tr><th>Hourly Wage</th></tr>");
            // Uses the previous month's data rather than reportData, so this figure can describe a
            // different period than the tables above it.
            html.AppendFormat("<tr><td align=\"center\" align=\"center\">{0:C}</td></tr>", calculateHourlyWage(lastMonthReportData));
            html.Append("</table>");

            html.Append("</div>");

            html.Append("</body>");
            html.Append("</html>");

            // Assigning DocumentText replaces whatever page was shown before; the browser loads
            // the string directly, with no file or URL.
            this.webBrowser.DocumentText = html.ToString();
        }

        /// <summary>
        /// Sums Earnings from the first row of each of the three summary tables. A table with no
        /// rows, or a row whose Earnings is null, adds nothing, so all three empty gives 0.
        /// Example: 12.50 + nothing (no rows) + 3.25 = 15.75.
        /// </summary>
        private decimal calculateTotalEarnings(Data.ReportData reportData)
        {
            decimal value = 0;

            if (reportData.AdSenseForContentSummary.Rows.Count != 0)
            {
                // The cast to the typed row gives access to IsEarningsNull. Reading the typed
                // Earnings property of a null cell throws, so the null check must run first.
                if (!((Data.ReportData.AdSenseForContentSummaryRow)reportData.AdSenseForContentSummary.Rows[0]).IsEarningsNull())
                {
                    value += ((Data.ReportData.AdSenseForContentSummaryRow)reportData.AdSenseForContentSummary.Rows[0]).Earnings;
                }
            }

            if (reportData.AdSenseForDomainsSummary.Rows.Count != 0)
            {
                if (!((Data.ReportData.AdSenseForDomainsSummaryRow)reportData.AdSenseForDomainsSummary.Rows[0]).IsEarningsNull())
                {
                    value += ((Data.ReportData.AdSenseForDomainsSummaryRow)reportData.AdSenseForDomainsSummary.Rows[0]).Earnings;
                }
            }

            if (reportData.AdSenseForSearchSummary.Rows.Count != 0)
            {
                if (!((Data.ReportData.AdSenseForSearchSummaryRow)reportData.AdSenseForSearchSummary.Rows[0]).IsEarningsNull())
                {
                    value += ((Data.ReportData.AdSenseForSearchSummaryRow)reportData.AdSenseForSearchSummary.Rows[0]).Earnings;
                }
            }

            return value;
        }

        private decimal calculateHourlyWage(Data.ReportData lastMonthReportData)
        {
            // Divides by a fixed 160 hours; for example, 480.00 earned last month gives 3.00 per
            // hour. The divisor is a nonzero constant, so zero earnings simply give 0.
            return calculateTotalEarnings(lastMonthReportData) / 160; //160 = 8houres * 20 days
        }
    }

    //---------
    //Report page
    //---------
    public class AdSenseGraphReport : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds a single series, Series[0], which every method here reads or rebinds.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl;
        private ToolStrip toolStrip;
        private ToolStripComboBox ddlShow;
        private TableLayoutPanel tableLayoutPanel;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripLabel toolStripLabelShow;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabelGraph;
        private ToolStripComboBox ddlChartType;
        private ToolStripSeparator toolStripSeparator2;

        public AdSenseGraphReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the table to the series, with Date as the X value, and enables the toolbar.
        /// SetMode must have run first so that ddlShow holds the product's metric names. A null
        /// table only disables the toolbar and leaves any earlier binding in place.
        /// </summary>
        public void Fill(System.Data.DataTable table) {
            if(table!=null){
                chartControl.Series[0].DataSource = table;
                chartControl.Series[0].ArgumentDataMember = "Date";
                ddlChartType.Enabled = ddlShow.Enabled = true;
                // Changing SelectedIndex raises SelectedIndexChanged, and the handlers rebind the
                // column and set the view. When both indexes are already 0 no event fires, which
                // is why RefreshData is also called explicitly below.
                ddlChartType.SelectedIndex = ddlShow.SelectedIndex = 0;
                toolStripButtonPrint.Enabled = true;
                RefreshData();
            } else {
                ddlChartType.Enabled = ddlShow.Enabled = false;
                toolStripButtonPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the chart for one product. The data source is cleared before the list is
        /// refilled. Selecting index 0 then raises SelectedIndexChanged, but RefreshData finds no
        /// source and binds nothing. The drop-downs and Print stay disabled until Fill supplies
        /// data.
        /// </summary>
        public void SetMode(ReportProduct mode){
            chartControl.Series[0].DataSource = null;
            chartControl.Series[0].ValueDataMembers.Clear();
            ddlShow.Items.Clear();
            switch (mode) {
                case ReportProduct.AdSenseForContent:
                    ddlShow.Items.Add("Clicks");
                    ddlShow.Items.Add("Impressions");
                    ddlShow.Items.Add("CTR");
                    ddlShow.Items.Add("eCPM");
                    ddlShow.Items.Add("Earnings");
                    break;
                case ReportProduct.AdSenseForDomains:
                    ddlShow.Items.Add("Total Impressions");
                    ddlShow.Items.Add("Landing Impressions");
                    ddlShow.Items.Add("Results Impressions");
                    ddlShow.Items.Add("eCPM");
                    ddlShow.Items.Add("Earnings");
                    break;
                case ReportProduct.AdSenseForSearch:
                    ddlShow.Items.Add("Queries");
                    ddlShow.Items.Add("Clicks");
                    ddlShow.Items.Add("CTR");
                    ddlShow.Items.Add("eCPM");
                    ddlShow.Items.Add("Earnings");
                    break;
            }
            ddlShow.SelectedIndex = 0;
            ddlChartType.SelectedIndex = 0;
            ddlChartType.Enabled = ddlShow.Enabled = false;
            toolStripButtonPrint.Enabled = false;
        }

        private void ddlShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Maps the selected label to a column name by removing its spaces, e.g. "Landing
        /// Impressions" becomes LandingImpressions, so the bound table needs columns with those
        /// names. Then sets the Y axis format: whole numbers for counts, percent with two decimals
        /// for CTR, and currency with two decimals for eCPM and Earnings. With no data source, only
        /// the chart redraw runs.
        /// </summary>
        private void RefreshData() {
            if (chartControl.Series[0].DataSource != null){
                chartControl.Series[0].ValueDataMembers.Clear();
                chartControl.Series[0].ValueDataMembers.AddRange(new string[] { ddlShow.SelectedItem.ToString().Replace(" ","") });
                chartControl.Series[0].Label.Visible = false;

                // This cast holds because InitializeComponent assigns an XYDiagram as the chart's
                // diagram.
                DevExpress.XtraCharts.AxisY axisY = ((DevExpress.XtraCharts.XYDiagram)chartControl.Diagram).AxisY;
                switch (ddlShow.SelectedItem.ToString()) {
                    case "Clicks":
                    case "Impressions":
                    case "Total Impressions":
                    case "Landing Impressions":
                    case "Results Impressions":
                    case "Queries":
                        axisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
                        axisY.NumericOptions.Precision = 0;
                        break;
                    case "CTR":
                        axisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
                        axisY.NumericOptions.Precision = 2;
                        break;
                    case "eCPM":
                    case "Earnings":
                        axisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Currency;
                        axisY.NumericOptions.Precision = 2;
                        break;
                }
            }
            chartControl.RefreshData();
        }

        /// <summary>
        /// Zoom size mode scales the chart to fit the printed page. Any exception is reported in a
        /// message box, using the inner exception's message when one exists.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e) {
            try {
                chartControl.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                DevExpress.XtraPrinting.PrintHelper.ShowPrintDialog(chartControl);
            } catch(Exception ex) {
                string msg = ex.Message;
                if (ex.InnerException != null) {
                    msg = ex.InnerException.Message;
                }
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a new view on each change. "Line" gives a line with point markers hidden, and any
        /// other item gives a side-by-side bar view.
        /// </summary>
        private void ddlChartType_SelectedIndexChanged(object sender, EventArgs e) {
            if (ddlChartType.SelectedItem.ToString() == "Line") {
                DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
                lineSeriesView1.LineMarkerOptions.Visible = false;
                chartControl.Series[0].View = lineSeriesView1;
            } else {
                DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
                chartControl.Series[0].View = sideBySideBarSeriesView1;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 25-pixel toolbar row above the chart, which takes the remaining height.
        /// The single series uses a DateTime argument scale, a line view and hidden labels. ddlShow
        /// starts with the content-product metrics, and both drop-downs and Print start disabled.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelShow = new System.Windows.Forms.ToolStripLabel();
            this.ddlShow = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelGraph = new System.Windows.Forms.ToolStripLabel();
            this.ddlChartType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xyDiagram1
            // 
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl.Diagram = xyDiagram1;
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl.Legend.Visible = false;
            this.chartControl.Location = new System.Drawing.Point(3, 28);
            this.chartControl.Name = "chartControl";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            pointSeriesLabel1.LineVisible = true;
            pointSeriesLabel1.OverlappingOptionsTypeName = "PointOverlappingOptions";
            pointSeriesLabel1.Visible = false;
            series1.Label = pointSeriesLabel1;
            series1.Name = "Clicks";
            series1.ShowInLegend = false;
            lineSeriesView1.LineMarkerOptions.Visible = false;
            series1.View = lineSeriesView1;
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControl.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            pointSeriesLabel2.LineVisible = true;
            pointSeriesLabel2.OverlappingOptionsTypeName = "PointOverlappingOptions";
            this.chartControl.SeriesTemplate.Label = pointSeriesLabel2;
            this.chartControl.SeriesTemplate.View = lineSeriesView2;
            this.chartControl.Size = new System.Drawing.Size(667, 392);
            this.chartControl.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelShow,
            this.ddlShow,
            this.toolStripSeparator1,
            this.toolStripLabelGraph,
            this.ddlChartType,
            this.toolStripSeparator2,
            this.toolStripButtonPrint});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(398, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // toolStripLabelShow
            // 
            this.toolStripLabelShow.Name = "toolStripLabelShow";
            this.toolStripLabelShow.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabelShow.Text = "Show:";
            // 
            // ddlShow
            // 
            this.ddlShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlShow.Enabled = false;
            this.ddlShow.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ddlShow.Items.AddRange(new object[] {
            "Clicks",
            "Impressions",
            "CTR",
            "eCPM",
            "Earnings"});
            this.ddlShow.Name = "ddlShow";
            this.ddlShow.Size = new System.Drawing.Size(121, 25);
            this.ddlShow.SelectedIndexChanged += new System.EventHandler(this.ddlShow_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelGraph
            // 
            this.toolStripLabelGraph.Name = "toolStripLabelGraph";
            this.toolStripLabelGraph.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabelGraph.Text = "Graph:";
            // 
            // ddlChartType
            // 
            this.ddlChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlChartType.Enabled = false;
            this.ddlChartType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ddlChartType.Items.AddRange(new object[] {
            "Line",
            "Bar"});
            this.ddlChartType.Name = "ddlChartType";
            this.ddlChartType.Size = new System.Drawing.Size(121, 25);
            this.ddlChartType.SelectedIndexChanged += new System.EventHandler(this.ddlChartType_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Enabled = false;
            this.toolStripButtonPrint.Image = global::GoogleAdsenseChecker.Properties.Resources.print;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrint.Text = "Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.toolStrip, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.chartControl, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(673, 423);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // AdSenseForContentGraphReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "AdSenseForContentGraphReport";
            this.Size = new System.Drawing.Size(673, 423);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    } //class
} //namespace
