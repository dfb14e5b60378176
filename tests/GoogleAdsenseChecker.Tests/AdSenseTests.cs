using System;
using System.Net;
using System.Text;
using GoogleAdsenseChecker.Data;
using GoogleAdsenseChecker.Exceptions;
using GoogleAdsenseChecker.Google;
using GoogleAdsenseChecker.Properties;
using Xunit;

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// The rules AdSense.cs parses by, and the web client it reads through.
    /// </summary>
    public class AdSenseTests
    {
        /// <summary>
        /// Points the client at the fake server and marks the session as signed in without a login.
        /// Settings.Default is shared, so each test sets GoogleServer before using it.
        /// </summary>
        private static AdSense signedInTo(FakeServer server)
        {
            Settings.Default["GoogleServer"] = server.Address;
            return new AdSense { IsLoggedIn = true, Cookies = new CookieContainer() };
        }

        [Fact]
        public void ReportsBeforeLoginAreRefused()
        {
            AdSense adSense = new AdSense();
            Assert.Equal("The user is not logged in", Assert.Throws<AdsenseException>(() => adSense.GetSummaryReports(AdSense.SimpleDateRange.Today)).Message);
            Assert.Throws<AdsenseException>(() => adSense.GetPaymentReport(AdSense.PaymentDateRange.AllTime));
        }

        [Fact]
        public void ReportLinesAreParsedWithFractionsAndUnparsedValuesLeftUnset()
        {
            Ui.Run(() =>
            {
                // This shows the parsing rules: "1,234" gives 1234, "2.50%" gives 0.025, "$1.05"
                // gives 1.05, and "n/a" leaves Earnings unset instead of failing. Only the first
                // row is checked.
                string report = "Date\tPage impressions\tClicks\tPage CTR\tPage eCPM\tEarnings\n" +
                    "2026-12-01\t1,234\t12\t2.50%\t$1.05\tn/a\n" +
                    "Totals\t1,234\t12\t2.50%\t$1.05\t$0.00\n";
                using (FakeServer server = new FakeServer((request, response) => report, Encoding.Unicode))
                {
                    ReportData.AdSenseForContentReportRow row = signedInTo(server).GetAdSenseForContentReport(AdSense.SimpleDateRange.Today)[0];
                    Assert.Equal(new DateTime(2026, 12, 1), row.Date);
                    Assert.Equal(1234, row.Impressions);
                    Assert.Equal(0.025m, row.CTR);
                    Assert.Equal(1.05m, row.eCPM);
                    Assert.True(row.IsEarningsNull());
                }
            });
        }

        [Fact]
        public void ReportLineWithTheWrongNumberOfFieldsFailsTheReport()
        {
            Ui.Run(() =>
            {
                // The header has two fields but the data line has three, and that must fail the
                // whole report with InternalException.
                using (FakeServer server = new FakeServer((request, response) => "Date\tQueries\n2026-12-01\t10\t1\n", Encoding.Unicode))
                {
                    AdSense adSense = signedInTo(server);
                    Assert.Equal("Unexpected data format returned from AdSense", Assert.Throws<InternalException>(() => adSense.GetAdSenseForSearchReport(AdSense.SimpleDateRange.Today)).Message);
                }
            });
        }

        [Fact]
        public void WebClientGoesToTheGoogleServerSettingWithTheSessionCookies()
        {
            Ui.Run(() =>
            {
                // The fake echoes back the path and the Cookie header it received, and sets SID on
                // every answer.
                using (FakeServer server = new FakeServer((request, response) =>
                {
                    response.Headers.Add("Set-Cookie", "SID=abc; Path=/");
                    return request.Url.PathAndQuery + " " + request.Headers["Cookie"];
                }))
                {
                    Settings.Default["GoogleServer"] = server.Address;
                    using (GoogleWebClient client = new GoogleWebClient())
                    {
                        Assert.Equal("/accounts/first?x=1 ", client.DownloadString("https://www.google.com/accounts/first?x=1"));
                        Assert.Equal("/adsense/second SID=abc", client.DownloadString("https://www.google.com/adsense/second"));
                    }
                }
            });
        }
    }
}
