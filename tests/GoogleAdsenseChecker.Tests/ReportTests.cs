using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using GoogleAdsenseChecker.Data;
using GoogleAdsenseChecker.Reports;
using Xunit;
using ZedGraph;

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// The report controls: graph, printing, CSV export and the payment list.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Day i of November 2026 has 1000·i impressions, i clicks and 1.5·i earnings; day 2, for
        /// example, has 2,000, 2 and 3.00.
        /// </summary>
        private static ReportData.AdSenseForContentReportDataTable contentDays(int count)
        {
            ReportData.AdSenseForContentReportDataTable table = new ReportData().AdSenseForContentReport;
            for (int i = 1; i <= count; i++)
            {
                ReportData.AdSenseForContentReportRow row = table.NewAdSenseForContentReportRow();
                row.Date = new DateTime(2026, 11, i);
                row.Impressions = 1000 * i;
                row.Clicks = i;
                row.CTR = 0.001m;
                row.eCPM = 1.5m;
                row.Earnings = 1.5m * i;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Showing the host creates the control's handle, which the list and graph need before they
        /// fill.
        /// </summary>
        private static T hosted<T>(Form host, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            host.Show();
            return control;
        }

        [Fact]
        public void GraphDrawsTheChosenColumnAsALineOrAsBars()
        {
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    AdSenseGraphReport graph = hosted(host, new AdSenseGraphReport());
                    graph.SetMode(ReportProduct.AdSenseForContent);
                    graph.Fill(contentDays(3));
                    GraphPane pane = Ui.Field<ChartControl>(graph, "chartControl").GraphPane;
                    Assert.IsType<LineItem>(pane.CurveList.Single());
                    // With no column chosen the graph shows clicks: 1, 2, 3.
                    Assert.Equal(new double[] { 1, 2, 3 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[0].Points[i].Y));
                    // X values are ZedGraph date numbers.
                    Assert.Equal(new XDate(2026, 11, 1).XLDate, pane.CurveList[0].Points[0].X);

                    Ui.Field<ToolStripComboBox>(graph, "ddlShow").SelectedItem = "Earnings";
                    Assert.Equal(new double[] { 1.5, 3, 4.5 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[0].Points[i].Y));
                    // Earnings switch the axis to currency with two decimals.
                    Assert.Equal("C2", pane.YAxis.Scale.Format);

                    Ui.Field<ToolStripComboBox>(graph, "ddlChartType").SelectedItem = "Bar";
                    Assert.IsType<BarItem>(pane.CurveList.Single());
                    Assert.Equal(3, pane.CurveList[0].Points.Count);
                }
            });
        }

        [Fact]
        public void DataReportPrintsItsRowsOverAsManyPagesAsTheyTake()
        {
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    AdSenseDataReport report = hosted(host, new AdSenseDataReport());
                    report.SetMode(ReportProduct.AdSenseForContent);
                    report.Fill(contentDays(3));
                    PrintableListView list = Ui.Field<PrintableListView>(report, "lvReportData");
                    list.Title = "AdSense for Content";
                    Assert.Single(printedPages(list));

                    report.Fill(contentDays(28));
                    report.Fill(contentDays(28));
                    list.FitToPage = true;
                    List<Bitmap> pages = printedPages(list);
                    // At least two pages shows the rows run past one page. At most 49 shows
                    // printing ended before the 50-page stop in printedPages.
                    Assert.InRange(pages.Count, 2, 49);
                    foreach (Bitmap page in pages)
                    {
                        // Every page has a dark pixel inside the margin box, so no page prints
                        // blank.
                        Assert.Contains(Enumerable.Range(100, 650), x => Enumerable.Range(100, 900).Any(y => page.GetPixel(x, y).R < 100));
                    }
                }
            });
        }

        /// <summary>
        /// Renders the list's print document page by page onto letter-sized bitmaps, as a print
        /// preview does; the machine has no printer.
        /// </summary>
        private static List<Bitmap> printedPages(PrintableListView list)
        {
            PrintDocument document = Ui.Field<PrintDocument>(list, "printDocument");
            // A preview controller needs no printer.
            document.PrintController = new PreviewPrintController();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // BeginPrint is raised first, as a real print run does before the first page. These
            // handlers are protected, hence reflection.
            typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
            List<Bitmap> pages = new List<Bitmap>();
            PrintPageEventArgs e;
            do
            {
                Bitmap page = new Bitmap(850, 1100);
                pages.Add(page);
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    // Letter paper at 100 units per inch is 850 × 1100, and one-inch margins leave
                    // 650 × 900 starting at (100, 100).
                    e = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(document, new object[] { e });
                }
            }
            while (e.HasMorePages && pages.Count < 50);
            return pages;
        }

        [Fact]
        public void DataReportExportsHeadersRowsAndSummaryAsCsv()
        {
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    AdSenseDataReport report = hosted(host, new AdSenseDataReport());
                    report.SetMode(ReportProduct.AdSenseForContent);
                    report.Fill(contentDays(2));
                    string csv = Utilities.GetCSVFromListView(Ui.Field<PrintableListView>(report, "lvReportData"));
                    // Every field is quoted and each line ends in CRLF. CTR 0.001 shows as 0.10 %.
                    // The Summary adds impressions, clicks and earnings (1.50 + 3.00 = 4.50) and
                    // averages CTR and eCPM.
                    Assert.Equal(
                        "\"Date\",\"Page Impressions\",\"Clicks\",\"Page CTR\",\"Page eCPM\",\"Earnings\"\r\n" +
                        "\"11/1/2026\",\"1,000\",\"1\",\"0.10 %\",\"$1.50\",\"$1.50\"\r\n" +
                        "\"11/2/2026\",\"2,000\",\"2\",\"0.10 %\",\"$1.50\",\"$3.00\"\r\n" +
                        "\"Summary\",\"3,000\",\"3\",\"0.10 % (Avg)\",\"$1.50 (Avg)\",\"$4.50\"\r\n", csv);
                }
            });
        }

        [Fact]
        public void PaymentReportListsEachPaymentInOrderWithUnsetValuesEmpty()
        {
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    AdSensePaymentReport report = hosted(host, new AdSensePaymentReport());
                    ReportData.PaymentReportDataTable table = new ReportData().PaymentReport;
                    ReportData.PaymentReportRow paid = table.NewPaymentReportRow();
                    paid.Date = new DateTime(2026, 10, 25);
                    paid.Description = "EFT payment";
                    paid.Amount = 120.5m;
                    paid.AccountBalance = 3.25m;
                    table.Rows.Add(paid);
                    // A row with only a description; its unset cells must list as empty strings.
                    ReportData.PaymentReportRow unparsed = table.NewPaymentReportRow();
                    unparsed.Description = "Adjustment";
                    table.Rows.Add(unparsed);
                    report.Fill(table);

                    ListView list = Ui.Field<ListView>(report, "lvPayments");
                    Assert.Equal(new[] { "10/25/2026", "EFT payment", "$120.50", "$3.25" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    Assert.Equal(new[] { "", "Adjustment", "", "" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    // Consecutive rows get different back colours.
                    Assert.NotEqual(list.Items[0].BackColor, list.Items[1].BackColor);
                    report.Clear();
                    Assert.Empty(list.Items);
                }
            });
        }
    }
}
