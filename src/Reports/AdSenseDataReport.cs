/*
 * Shows AdSense report data as a grid in the list view, one row per day plus a bold summary row,
 * with buttons to print it or save it as CSV. SetMode clears the list and rebuilds the columns for
 * one product, and the matching Fill overload then adds rows whose cells line up with those
 * columns. Fill adds to the list without clearing it, so SetMode or Clear must run before each new
 * fill or the old rows stay. Print and Export start disabled in the designer, are enabled by every
 * Fill and are disabled again by Clear.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using static GoogleAdsenseChecker.Data.ReportData;
using GoogleAdsenseChecker.Properties;

namespace GoogleAdsenseChecker.Reports {
    public partial class AdSenseDataReport : UserControl {
        /// <summary>
        /// Background for even-indexed data rows (0, 2, 4…). Fill reads these colors when it
        /// creates items, so changing them later does not recolor rows already shown.
        /// </summary>
        public Color ItemBackColor { get; set; }
        /// <summary>
        /// Background for odd-indexed data rows, which gives the alternating stripes.
        /// </summary>
        public Color AlternatItemBackColor { get; set; }
        /// <summary>
        /// Background for the final summary row that each Fill adds.
        /// </summary>
        public Color SummaryItemBackColor { get; set; }
        public Color Mode { get; set; }

        /// <summary>
        /// The default colors are set after InitializeComponent and can be overridden before Fill
        /// is called.
        /// </summary>
        public AdSenseDataReport() {
            InitializeComponent();

            ItemBackColor = Color.White;
            AlternatItemBackColor = Color.Gainsboro;
            SummaryItemBackColor = Color.SkyBlue;
        }

        /// <summary>
        /// Adds one row per content-report row and then a summary row, giving six cells each to
        /// match the AdSenseForContent columns from SetMode. The alternating colors come from the
        /// row index, so they restart at the first added row even if the list already has items.
        /// </summary>
        public void Fill(AdSenseForContentReportDataTable table) {
            if (table != null) {
                for (int i = 0; i < table.Rows.Count; i++) {
                    AdSenseForContentReportRow row = (AdSenseForContentReportRow)table.Rows[i];
                    ListViewItem item = new ListViewItem();
                    // "d" gives the culture's short date, "N0" a whole number with group
                    // separators, "P" a percentage (0.025 becomes about 2.50 %) and "C" the
                    // culture's currency.
                    item.Text = row.Date.ToString("d");
                    item.SubItems.Add(row.Impressions.ToString("N0"));
                    item.SubItems.Add(row.Clicks.ToString("N0"));
                    item.SubItems.Add(row.CTR.ToString("P"));
                    item.SubItems.Add(row.eCPM.ToString("C"));
                    item.SubItems.Add(row.Earnings.ToString("C"));

                    // Index 0 gets ItemBackColor, 1 gets AlternatItemBackColor and 2 gets
                    // ItemBackColor again, and so on.
                    if (i % 2 == 0)
                        item.BackColor = this.ItemBackColor;
                    else
                        item.BackColor = this.AlternatItemBackColor;

                    lvReportData.Items.Add(item);
                }

                // "Summary" fills the Date column, and each of the next five blocks adds exactly
                // one cell, even an empty one, so the totals stay under the right headers.
                ListViewItem summaryItem = new ListViewItem("Summary");

                // DataTable.Compute returns DBNull when there are no rows to add up, so an empty
                // table gets blank summary cells. The cast assumes SUM returns the column's own
                // type, long here.
                object impressionsSum = table.Compute("SUM(Impressions)", null);
                if (impressionsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)impressionsSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                object clicksSum = table.Compute("SUM(Clicks)", null);
                if (clicksSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)clicksSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                // AVG takes the plain mean of the daily CTR values and does not weight them by
                // impressions: days at 0.01 and 0.03 average to 0.02 whatever their traffic. The
                // "(Avg)" suffix marks that this cell is an average, not a total.
                object ctrAvg = table.Compute("AVG(CTR)", null);
                if (ctrAvg != System.DBNull.Value)
                    summaryItem.SubItems.Add(string.Format("{0:P} (Avg)", (decimal)ctrAvg));
                else
                    summaryItem.SubItems.Add("");

                object eCPMAvg = table.Compute("AVG(eCPM)", null);
                if (eCPMAvg != System.DBNull.Value)
                    summaryItem.SubItems.Add(string.Format("{0:C} (Avg)", (decimal)eCPMAvg));
                else
                    summaryItem.SubItems.Add("");

                object earningsSum = table.Compute("SUM(Earnings)", null);
                if (earningsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((decimal)earningsSum).ToString("C"));
                else
                    summaryItem.SubItems.Add("");

                summaryItem.BackColor = this.SummaryItemBackColor;
                // The bold font is derived from the item's current font, so it keeps the same
                // family and size.
                summaryItem.Font = new Font(summaryItem.Font, FontStyle.Bold);

                lvReportData.Items.Add(summaryItem);
            }
            // This runs even when table is null, so the buttons become enabled over whatever rows
            // the list already holds.
            toolStripButtonExport.Enabled = toolStripButtonPrint.Enabled = true;
        }

        /// <summary>
        /// Domains version of the fill: its six cells are three impression sums, average eCPM and
        /// total earnings, matching the AdSenseForDomains columns from SetMode. This report has no
        /// CTR, so no CTR average is computed.
        /// </summary>
        public void Fill(AdSenseForDomainsReportDataTable table) {
            if (table != null) {
                for (int i = 0; i < table.Rows.Count; i++) {
                    AdSenseForDomainsReportRow row = (AdSenseForDomainsReportRow)table.Rows[i];
                    ListViewItem item = new ListViewItem();
                    item.Text = row.Date.ToString("d");
                    item.SubItems.Add(row.TotalImpressions.ToString("N0"));
                    item.SubItems.Add(row.LandingImpressions.ToString("N0"));
                    item.SubItems.Add(row.ResultsImpressions.ToString("N0"));
                    item.SubItems.Add(row.eCPM.ToString("C"));
                    item.SubItems.Add(row.Earnings.ToString("C"));

                    if (i % 2 == 0)
                        item.BackColor = this.ItemBackColor;
                    else
                        item.BackColor = this.AlternatItemBackColor;

                    lvReportData.Items.Add(item);
                }

                ListViewItem summaryItem = new ListViewItem("Summary");

                // Each impression count is summed separately; a DBNull result from an empty table
                // leaves that cell blank.
                object totalImpressionsSum = table.Compute("SUM(TotalImpressions)", null);
                if (totalImpressionsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)totalImpressionsSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                object landingImpressionsSum = table.Compute("SUM(LandingImpressions)", null);
                if (landingImpressionsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)landingImpressionsSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                object resultsImpressionsSum = table.Compute("SUM(ResultsImpressions)", null);
                if (resultsImpressionsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)resultsImpressionsSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                // Averaged across days like in the content report, so the summary eCPM is the mean
                // of the daily values.
                object eCPMAvg = table.Compute("AVG(eCPM)", null);
                if (eCPMAvg != System.DBNull.Value)
                    summaryItem.SubItems.Add(string.Format("{0:C} (Avg)", (decimal)eCPMAvg));
                else
                    summaryItem.SubItems.Add("");

                object earningsSum = table.Compute("SUM(Earnings)", null);
                if (earningsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((decimal)earningsSum).ToString("C"));
                else
                    summaryItem.SubItems.Add("");

                summaryItem.BackColor = this.SummaryItemBackColor;
                summaryItem.Font = new Font(summaryItem.Font, FontStyle.Bold);

                lvReportData.Items.Add(summaryItem);
            }
            toolStripButtonExport.Enabled = toolStripButtonPrint.Enabled = true;
        }

        /// <summary>
        /// Search version of the fill: it has the same cell layout as the content report, but
        /// counts Queries where that one counts Impressions.
        /// </summary>
        public void Fill(AdSenseForSearchReportDataTable table) {
            if (table != null) {
                for (int i = 0; i < table.Rows.Count; i++) {
                    AdSenseForSearchReportRow row = (AdSenseForSearchReportRow)table.Rows[i];
                    ListViewItem item = new ListViewItem();
                    item.Text = row.Date.ToString("d");
                    item.SubItems.Add(row.Queries.ToString("N0"));
                    item.SubItems.Add(row.Clicks.ToString("N0"));
                    item.SubItems.Add(row.CTR.ToString("P"));
                    item.SubItems.Add(row.eCPM.ToString("C"));
                    item.SubItems.Add(row.Earnings.ToString("C"));

                    if (i % 2 == 0)
                        item.BackColor = this.ItemBackColor;
                    else
                        item.BackColor = this.AlternatItemBackColor;

                    lvReportData.Items.Add(item);
                }

                ListViewItem summaryItem = new ListViewItem("Summary");

                // Sums the Queries column for the summary; the later blocks handle Clicks, CTR,
                // eCPM and Earnings in the same order as the columns.
                object queriesSum = table.Compute("SUM(Queries)", null);
                if (queriesSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)queriesSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                object clicksSum = table.Compute("SUM(Clicks)", null);
                if (clicksSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((long)clicksSum).ToString("N0"));
                else
                    summaryItem.SubItems.Add("");

                object ctrAvg = table.Compute("AVG(CTR)", null);
                if (ctrAvg != System.DBNull.Value)
                    summaryItem.SubItems.Add(string.Format("{0:P} (Avg)", (decimal)ctrAvg));
                else
                    summaryItem.SubItems.Add("");

                object eCPMAvg = table.Compute("AVG(eCPM)", null);
                if (eCPMAvg != System.DBNull.Value)
                    summaryItem.SubItems.Add(string.Format("{0:C} (Avg)", (decimal)eCPMAvg));
                else
                    summaryItem.SubItems.Add("");

                object earningsSum = table.Compute("SUM(Earnings)", null);
                if (earningsSum != System.DBNull.Value)
                    summaryItem.SubItems.Add(((decimal)earningsSum).ToString("C"));
                else
                    summaryItem.SubItems.Add("");

                summaryItem.BackColor = this.SummaryItemBackColor;
                summaryItem.Font = new Font(summaryItem.Font, FontStyle.Bold);

                lvReportData.Items.Add(summaryItem);
            }
            toolStripButtonExport.Enabled = toolStripButtonPrint.Enabled = true;
        }

        /// <summary>
        /// Removes all rows but keeps the columns, and disables Print and Export until the next
        /// Fill.
        /// </summary>
        public void Clear() {
            lvReportData.Items.Clear();
            toolStripButtonExport.Enabled = toolStripButtonPrint.Enabled = false;
        }

        /// <summary>
        /// Clear runs first so no old rows remain under the new headers. Column widths differ by
        /// product, for example the three impression columns of the domains report take 115 each.
        /// </summary>
        public void SetMode(ReportProduct mode) {
            Clear();

            // Both the designer columns and the ones from an earlier call are removed, so the list
            // always ends up with this mode's headers only.
            lvReportData.Columns.Clear();

            // A ReportProduct value with no case here leaves the list with no columns at all.
            switch (mode) {
                case ReportProduct.AdSenseForContent:
                    lvReportData.Columns.Add("Date", 80, HorizontalAlignment.Left);
                    lvReportData.Columns.Add("Page Impressions", 110, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Clicks", 80, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Page CTR", 100, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Page eCPM", 100, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Earnings", 80, HorizontalAlignment.Right);
                    break;
                case ReportProduct.AdSenseForDomains:
                    lvReportData.Columns.Add("Date", 75, HorizontalAlignment.Left);
                    lvReportData.Columns.Add("Total impressions", 115, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Landing impressions", 115, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Results impressions", 115, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Page eCPM", 75, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Earnings", 75, HorizontalAlignment.Right);
                    break;
                case ReportProduct.AdSenseForSearch:
                    lvReportData.Columns.Add("Date", 80, HorizontalAlignment.Left);
                    lvReportData.Columns.Add("Queries", 110, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Clicks", 80, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("CTR", 100, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("eCPM", 100, HorizontalAlignment.Right);
                    lvReportData.Columns.Add("Earnings", 80, HorizontalAlignment.Right);
                    break;
            }
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e) {
            lvReportData.Print();
        }

        /// <summary>
        /// If the user cancels the save dialog, nothing is written.
        /// </summary>
        private void toolStripButtonExport_Click(object sender, EventArgs e) {
            if (saveFileDialogCSV.ShowDialog() == DialogResult.OK) {
                try {
                    // Builds the CSV text from the list view's current contents, including the
                    // summary row, and writes it over the chosen file.
                    string strCSV = Utilities.GetCSVFromListView(lvReportData);
                    File.WriteAllText(saveFileDialogCSV.FileName, strCSV);
                }
                catch (Exception exception) {
                    // Any exception from building or writing the file is shown as an error box
                    // instead of propagating out of the click handler.
                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
