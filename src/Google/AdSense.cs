/*
 * Signs in to an AdSense account by screen-scraping the web login flow, then downloads summary,
 * per-product and payment reports and turns them into ReportData tables. Login reads the login
 * page, posts its hidden fields with the credentials, and follows up to two client-side redirects.
 * It then stores the client's cookie container and sets IsLoggedIn. Every report method checks
 * IsLoggedIn, gives a fresh GoogleWebClient those shared cookies, and fetches either HTML that is
 * matched with regexes or tab-separated text that is split line by line. Login must therefore run
 * first, unless a caller sets both Cookies and IsLoggedIn itself.
 */
using System;
using System.Globalization;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Net;
using System.Web;

using GoogleAdsenseChecker.Exceptions;
using GoogleAdsenseChecker.Data;

namespace GoogleAdsenseChecker.Google {
	/// <summary>
	/// Holds no state beyond the Cookies and IsLoggedIn properties, so every report call reuses
	/// whatever session Login left behind.
	/// </summary>
	public class AdSense {
		/// <summary>
		/// Product codes sent as the "product" post field, which selects which report REPORTS_PAGE
		/// returns.
		/// </summary>
		private const string ADSENSE_FOR_CONTENT = "afc";
		private const string ADSENSE_FOR_SEARCH = "afs";
		private const string ADSENSE_FOR_DOMAINS = "afd";

		/// <summary>
		/// The login page is scraped for its hidden inputs and form action, and it is also the base
		/// URI for resolving a relative action.
		/// </summary>
		private const string LOGIN_PAGE = "https://www.google.com/accounts/ServiceLoginBox?service=adsense&ltmpl=login&ifr=true&rm=hide&fpui=3&nui=15&alwf=true&passive=true&continue=https%3A%2F%2Fwww.google.com%2Fadsense%2Flogin-box-gaiaauth&followup=https%3A%2F%2Fwww.google.com%2Fadsense%2Flogin-box-gaiaauth&hl=en_US";
		private const string OVERVIEW_PAGE = "https://www.google.com/adsense/report/overview";
		private const string REPORTS_PAGE = "https://www.google.com/adsense/report/aggregate";
		/// <summary>
		/// {0} receives one of the range tokens picked in GetPaymentReport, and csv=true makes the
		/// response a tab-separated file rather than HTML.
		/// </summary>
		private const string PAYMENT_REPORT_PAGE = "https://www.google.com/adsense/reports-payment?csv=true&reportRange={0}&historical=false";

		/// <summary>
		/// Needs type=hidden to be the first attribute after "input". The repeated group then
		/// accepts value= and name= in either order, and a field with no value attribute yields an
		/// empty Value capture.
		/// </summary>
		private const string HIDDEN_FIELDS_PATTERN = @"<input\s+type=['""]?hidden['""]?(\s+value=['""]?(?<Value>[^'""]*)['""]?|\s+name=['""]?(?<Name>[^'""]*)['""]?)+[^>]*>";
		/// <summary>
		/// Only the first form's action is used, since Regex.Match stops at the first hit.
		/// </summary>
		private const string FORM_ACTION_PATTERN = @"<form\s+action=['""]?(?<Action>[^'""]*)";
		/// <summary>
		/// The capture stops at the first '.' or '&lt;', so a message like "Wrong password. Try
		/// again" yields only "Wrong password".
		/// </summary>
		private const string LOGIN_ERROR_PATTERN = @"<div\s+class=[""']?errormsg[^>]*>(?<ErrorMessage>[^.<]*)";
		/// <summary>
		/// Takes the first anchor href in the post-login response as the next hop.
		/// </summary>
		private const string REDIRECT_URL_PATTERN = @"<a\s+href=[""']?(?<URL>[^'""]*)";
		/// <summary>
		/// Matches a meta refresh whose content is either "url=..." or "N; url=...", and the
		/// optional "(\d+;\s*)?" absorbs the delay.
		/// </summary>
		private const string REDIRECT_URL_PATTERN2 = @"<meta\s+http-equiv=['""]?refresh['""]?\s+content=['""](\d+;\s*)?url=(?<URL>[^""']*)";

		/// <summary>
		/// The summary patterns are used with IgnorePatternWhitespace, so their line breaks are
		/// ignored and the literal spaces in product names are written as \s. Each pattern finds
		/// the productname span for one product and then names the next five table cells in order.
		/// </summary>
		private const string ADSENSE_FOR_CONTENT_SUMMARY = @"
<td[^>]*>\s*<span\s+class=""productname"">\s*AdSense\sfor\sContent\s*</span>.*?</td>\s*
<td[^>]*>(?<Impressions>[^>]*)</td>\s*
<td[^>]*>(?<Clicks>[^<]*)</td>\s*
<td[^>]*>(?<CTR>[^<]*)</td>\s*
<td[^>]*>(?<eCPM>[^<]*)</td>\s*
<td[^>]*>(?<Earnings>[^<]*)
";
		private const string ADSENSE_FOR_DOMAINS_SUMMARY = @"
<td[^>]*>\s*<span\s+class=""productname"">\s*AdSense\sfor\sDomains\s*</span>.*?</td>\s*
<td[^>]*>(?<TotalImpressions>[^>]*)</td>\s*
<td[^>]*>(?<LandingImpressions>[^<]*)</td>\s*
<td[^>]*>(?<ResultsImpressions>[^<]*)</td>\s*
<td[^>]*>(?<eCPM>[^<]*)</td>\s*
<td[^>]*>(?<Earnings>[^<]*)
";
		private const string ADSENSE_FOR_SEARCH_SUMMARY = @"
<td[^>]*>\s*<span\s+class=""productname"">\s*AdSense\sfor\sSearch\s*</span>.*?</td>\s*
<td[^>]*>(?<Queries>[^>]*)</td>\s*
<td[^>]*>(?<Clicks>[^<]*)</td>\s*
<td[^>]*>(?<CTR>[^<]*)</td>\s*
<td[^>]*>(?<eCPM>[^<]*)</td>\s*
<td[^>]*>(?<Earnings>[^<]*)
";

		/// <summary>
		/// Each member name, lowercased, is sent to the server as-is (Last7Days becomes
		/// "last7days"), so renaming a member changes the request.
		/// </summary>
		public enum SimpleDateRange {
			Today,
			Yesterday,
			Last7Days,
			ThisMonth,
			LastMonth,
			SinceLastPayment,
			AllTime
		}

		/// <summary>
		/// The declaration order must match the token array in GetPaymentReport, because the enum
		/// value is used as its index.
		/// </summary>
		public enum PaymentDateRange {
			Last3Months,
			Last12Months,
			AllTime
		}

		/// <summary>
		/// Lowercased into the dateRangeType post field, giving "simple" or "custom".
		/// </summary>
		public enum DateRangeType {
			Simple,
			Custom
		}

		/// <summary>
		/// Set by Login and assigned to each new GoogleWebClient, so all requests share one
		/// session.
		/// </summary>
		public CookieContainer Cookies {
			get;
			set;
		}

		/// <summary>
		/// Only Login sets this to true, and it does so as its final step. Any exception partway
		/// through leaves it unchanged.
		/// </summary>
		public bool IsLoggedIn {
			get;
			set;
		}

		/// <summary>
		/// The password argument goes through Utilities.DencryptString before it is posted, so
		/// callers pass the stored form rather than plain text.
		/// </summary>
		public void Login(string username, string password) {
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				// Get the login page first
				string loginPageContent = webClient.DownloadString(LOGIN_PAGE);
				// Prepare the post data
				NameValueCollection postData = getPostData(loginPageContent);
				// Added after the hidden fields, so the form's own tokens and the credentials are
				// posted together.
				postData.Add("Email", username);
				postData.Add("Passwd", Utilities.DencryptString(password));
				postData.Add("Sign in", "Sign in");
				// Get post action url
				Match actionMatch = Regex.Match(loginPageContent, FORM_ACTION_PATTERN, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
				// Without an action URL there is nowhere to post, so the flow stops here with an
				// InternalException.
				if (!actionMatch.Success) {
					throw new InternalException("Could not find login action page.");
				}
				// Resolving against LOGIN_PAGE turns a relative action into an absolute URL and
				// leaves an absolute one unchanged.
				string actionUrl = new Uri(new Uri(LOGIN_PAGE), actionMatch.Groups["Action"].Value).ToString();
				// Login, and get server's response
				string postResponse = Encoding.UTF8.GetString(webClient.UploadValues(actionUrl, postData));
				// Check whether the login is successful or not
				Match loginErrorMatch = Regex.Match(postResponse, LOGIN_ERROR_PATTERN, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
				// An error div on the response page means the credentials were rejected, and its
				// text becomes the LoginException message.
				if (loginErrorMatch.Success) {
					string errorMessage = loginErrorMatch.Groups["ErrorMessage"].Value.Trim();
					throw new LoginException(errorMessage);
				}
				// Find the next page URL
				Match redirectMatch = Regex.Match(postResponse, REDIRECT_URL_PATTERN, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
				// A successful post is expected to contain a link to continue. If none is found,
				// the login cannot be completed and IsLoggedIn stays false.
				if (!redirectMatch.Success) {
					throw new InternalException("Could not find redirect page 1.");
				}
				// Move to the new url
				postResponse = webClient.DownloadString(HttpUtility.HtmlDecode(redirectMatch.Groups["URL"].Value));
				// Now there may be another client-side redirect, and it is implemented by a meta tag with
				// http-equiv attribute set to refresh.  The content contains either only the url, or the
				// number of seconds to wait, and the url.  Just search for the url.

				// Find the next page URL
				redirectMatch = Regex.Match(postResponse, REDIRECT_URL_PATTERN2, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
				// This second hop is optional, so when no meta refresh is present the login still
				// counts as successful.
				if (redirectMatch.Success) {
					// Move to the new url
					postResponse = webClient.DownloadString(HttpUtility.HtmlDecode(redirectMatch.Groups["URL"].Value).Trim(new char[] { '\'', ' ' })); // Trim, since the URL may be surrounded by quotes
				}
				// The cookies are captured only after every redirect, so they include any that
				// were set along the way.
				Cookies = webClient.Cookies;
				IsLoggedIn = true;
			}
		}

		/// <summary>
		/// Makes one GET of the overview page and applies three independent regexes. A product
		/// whose block is missing leaves its table empty rather than raising an error.
		/// </summary>
		public ReportData GetSummaryReports(SimpleDateRange range) {
			if (!IsLoggedIn) {
				throw new AdsenseException("The user is not logged in");
			}
			ReportData reportData = new ReportData();
			// Get the page
			string pageURL = string.Format("{0}?timePeriod={1}", OVERVIEW_PAGE, range.ToString().ToLower());
			string pageContent = null;
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				webClient.Cookies = Cookies;
				pageContent = webClient.DownloadString(pageURL);
			}
			// Singleline lets ".*?" cross line breaks inside the product-name cell. IgnoreCase and
			// IgnorePatternWhitespace are required by how the pattern constant is written.
			Match mAFC = Regex.Match(pageContent, ADSENSE_FOR_CONTENT_SUMMARY, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
			if (mAFC.Success) {
				ReportData.AdSenseForContentSummaryRow summary = reportData.AdSenseForContentSummary.NewAdSenseForContentSummaryRow();
				long impressions;
				// NumberStyles.Number accepts grouping separators, so "1,234" parses to 1234 under
				// a culture that groups with commas. A cell that fails to parse leaves the column
				// unset instead of throwing.
				if (long.TryParse(HttpUtility.HtmlDecode(mAFC.Groups["Impressions"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out impressions)) {
					summary.Impressions = impressions;
				}
				long clicks;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFC.Groups["Clicks"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out clicks)) {
					summary.Clicks = clicks;
				}
				string ctr = mAFC.Groups["CTR"].Value;
				decimal ctrValue;
				// The percent sign, quotes and spaces are trimmed before parsing, and the value is
				// stored as a fraction: "2.50%" becomes 2.50, then 0.025.
				if (decimal.TryParse(HttpUtility.HtmlDecode(ctr.Trim(new char[] { '%', '"', ' ' })), NumberStyles.Float, CultureInfo.CurrentCulture, out ctrValue)) {
					summary.CTR = (ctrValue / 100);
				}
				decimal ecpm;
				// NumberStyles.Currency allows the current culture's currency symbol, so "$1.20"
				// parses only when that culture's symbol is "$".
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFC.Groups["eCPM"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					summary.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFC.Groups["Earnings"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					summary.Earnings = earnings;
				}
				// The row is added even if some of its cells failed to parse.
				reportData.AdSenseForContentSummary.Rows.Add(summary);
			}
			// The Domains block is matched the same way, but its five cells are three impression
			// counts followed by eCPM and earnings.
			Match mAFD = Regex.Match(pageContent, ADSENSE_FOR_DOMAINS_SUMMARY, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
			if (mAFD.Success) {
				ReportData.AdSenseForDomainsSummaryRow summary = reportData.AdSenseForDomainsSummary.NewAdSenseForDomainsSummaryRow();
				long totalImpressions;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFD.Groups["TotalImpressions"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out totalImpressions)) {
					summary.TotalImpressions = totalImpressions;
				}
				long landingImpressions;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFD.Groups["LandingImpressions"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out landingImpressions)) {
					summary.LandingImpressions = landingImpressions;
				}
				long resultsImpressions;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFD.Groups["ResultsImpressions"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out resultsImpressions)) {
					summary.ResultsImpressions = resultsImpressions;
				}
				decimal ecpm;
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFD.Groups["eCPM"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					summary.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFD.Groups["Earnings"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					summary.Earnings = earnings;
				}
				reportData.AdSenseForDomainsSummary.Rows.Add(summary);
			}
			// The Search block starts with a query count instead of impressions. Its CTR is
			// handled like the Content CTR.
			Match mAFS = Regex.Match(pageContent, ADSENSE_FOR_SEARCH_SUMMARY, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
			if (mAFS.Success) {
				ReportData.AdSenseForSearchSummaryRow summary = reportData.AdSenseForSearchSummary.NewAdSenseForSearchSummaryRow();
				long queries;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFS.Groups["Queries"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out queries)) {
					summary.Queries = queries;
				}
				long clicks;
				if (long.TryParse(HttpUtility.HtmlDecode(mAFS.Groups["Clicks"].Value.Trim()), NumberStyles.Number, CultureInfo.CurrentCulture, out clicks)) {
					summary.Clicks = clicks;
				}
				string ctr = mAFS.Groups["CTR"].Value;
				decimal ctrValue;
				if (decimal.TryParse(HttpUtility.HtmlDecode(ctr.Trim(new char[] { '%', '"', ' ' })), NumberStyles.Float, CultureInfo.CurrentCulture, out ctrValue)) {
					summary.CTR = (ctrValue / 100);
				}
				decimal ecpm;
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFS.Groups["eCPM"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					summary.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(HttpUtility.HtmlDecode(mAFS.Groups["Earnings"].Value.Trim()), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					summary.Earnings = earnings;
				}
				reportData.AdSenseForSearchSummary.Rows.Add(summary);
			}
			return reportData;
		}

		public ReportData.AdSenseForContentReportDataTable GetAdSenseForContentReport(SimpleDateRange simpleDateRange) {
			// The simple overload passes DateTime.Now for both custom-date fields, because the
			// request always carries them.
			return getAdSenseForContentReport(DateRangeType.Simple, simpleDateRange, DateTime.Now, DateTime.Now).AdSenseForContentReport;
		}

		public ReportData.AdSenseForContentReportDataTable GetAdSenseForContentReport(DateTime dateRangeFrom, DateTime dateRangeTo) {
			// The custom overload passes SimpleDateRange.Today only to fill the simpleDate field,
			// which every request includes. The dateRangeType field is "custom".
			return getAdSenseForContentReport(DateRangeType.Custom, SimpleDateRange.Today, dateRangeFrom, dateRangeTo).AdSenseForContentReport;
		}

		/// <summary>
		/// Posts the report form for the Content product and parses the TSV reply into one row per
		/// date. It returns the whole ReportData, and the public overloads pick out only its
		/// content table.
		/// </summary>
		private ReportData getAdSenseForContentReport(DateRangeType dateRangeType, SimpleDateRange simpleDateRange, DateTime dateRangeFrom, DateTime dateRangeTo) {
			if (!IsLoggedIn) {
				throw new AdsenseException("The user is not logged in");
			}
			ReportData reportData = new ReportData();
			// Prepare the post data
			NameValueCollection postData = new NameValueCollection();
			postData.Add("dateRange.dateRangeType", dateRangeType.ToString().ToLower());
			postData.Add("dateRange.simpleDate", simpleDateRange.ToString().ToLower());
			// Dates are split into separate day, month and year fields without zero padding, so 5
			// March 2010 is sent as 5, 3 and 2010.
			postData.Add("dateRange.customDate.start.day", dateRangeFrom.Day.ToString());
			postData.Add("dateRange.customDate.start.month", dateRangeFrom.Month.ToString());
			postData.Add("dateRange.customDate.start.year", dateRangeFrom.Year.ToString());
			postData.Add("dateRange.customDate.end.day", dateRangeTo.Day.ToString());
			postData.Add("dateRange.customDate.end.month", dateRangeTo.Month.ToString());
			postData.Add("dateRange.customDate.end.year", dateRangeTo.Year.ToString());
			postData.Add("product", ADSENSE_FOR_CONTENT);
			postData.Add("groupByPref", "date");
			postData.Add("isOldReport", "false");
			postData.Add("outputFormat", "TSV_EXCEL");
			postData.Add("piStart", "-1");
			postData.Add("radlinkChoice", "COMBINED");
			postData.Add("reportType", "property");
			postData.Add("reverseSort", "false");
			postData.Add("searchField", "");
			postData.Add("sortColumn", "0");
			postData.Add("storedReportId", "-1");
			postData.Add("unitPref", "page");
			// Download and process the report
			string postResponse = null;
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				webClient.Cookies = Cookies;
				// The report body is decoded as UTF-16 (Encoding.Unicode), unlike the UTF-8
				// decoding used for the login response.
				postResponse = Encoding.Unicode.GetString(webClient.UploadValues(REPORTS_PAGE, postData));
			}
			StringReader sr = new StringReader(postResponse);
			string line = null;
			while ((line = sr.ReadLine()) != null) {
				// Skips the header row that starts with "Date", the "Totals" and "Averages"
				// summary rows, and blank lines, so only per-date rows reach the split.
				if (line.StartsWith("Date") || line.StartsWith("Totals") || line.StartsWith("Averages") || line.Trim() == string.Empty) {
					continue;
				}
				string[] fields = line.Split('\x0009');
				// Every data line must split on tabs into exactly six fields. One malformed line
				// aborts the whole report, and no partial table is returned.
				if (fields.Length != 6) {
					throw new InternalException("Unexpected data format returned from AdSense");
				}
				ReportData.AdSenseForContentReportRow row = reportData.AdSenseForContentReport.NewAdSenseForContentReportRow();
				DateTime date;
				// Dates must be exactly yyyy-MM-dd after trimming quotes and spaces. Any other
				// form leaves Date unset on the row.
				if (DateTime.TryParseExact(fields[0].Trim(new char[] { '"', ' ' }), "yyyy-MM-dd", null, DateTimeStyles.None, out date)) {
					row.Date = date;
				}
				long impressions;
				if (long.TryParse(fields[1].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out impressions)) {
					row.Impressions = impressions;
				}
				long clicks;
				if (long.TryParse(fields[2].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out clicks)) {
					row.Clicks = clicks;
				}
				decimal ctr;
				// As in the summary, a value of "3.2" becomes 0.032 after trimming and dividing by
				// 100.
				if (decimal.TryParse(fields[3].Trim(new char[] { '%', '"', ' ' }), NumberStyles.Float, CultureInfo.CurrentCulture, out ctr)) {
					row.CTR = (ctr / 100);
				}
				decimal ecpm;
				if (decimal.TryParse(fields[4].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					row.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(fields[5].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					row.Earnings = earnings;
				}
				reportData.AdSenseForContentReport.Rows.Add(row);
			}
			return reportData;
		}

		public ReportData.AdSenseForDomainsReportDataTable GetAdSenseForDomainsReport(SimpleDateRange simpleDateRange) {
			return getAdSenseForDomainsReport(DateRangeType.Simple, simpleDateRange, DateTime.Now, DateTime.Now).AdSenseForDomainsReport;
		}

		public ReportData.AdSenseForDomainsReportDataTable GetAdSenseForDomainsReport(DateTime dateRangeFrom, DateTime dateRangeTo) {
			return getAdSenseForDomainsReport(DateRangeType.Custom, SimpleDateRange.Today, dateRangeFrom, dateRangeTo).AdSenseForDomainsReport;
		}

		/// <summary>
		/// Same flow as the Content report, with a different product code, different form fields
		/// and a different column layout.
		/// </summary>
		private ReportData getAdSenseForDomainsReport(DateRangeType dateRangeType, SimpleDateRange simpleDateRange, DateTime dateRangeFrom, DateTime dateRangeTo) {
			if (!IsLoggedIn) {
				throw new AdsenseException("The user is not logged in");
			}
			ReportData reportData = new ReportData();
			// Prepare the post data
			NameValueCollection postData = new NameValueCollection();
			postData.Add("dateRange.dateRangeType", dateRangeType.ToString().ToLower());
			postData.Add("dateRange.simpleDate", simpleDateRange.ToString().ToLower());
			postData.Add("dateRange.customDate.start.day", dateRangeFrom.Day.ToString());
			postData.Add("dateRange.customDate.start.month", dateRangeFrom.Month.ToString());
			postData.Add("dateRange.customDate.start.year", dateRangeFrom.Year.ToString());
			postData.Add("dateRange.customDate.end.day", dateRangeTo.Day.ToString());
			postData.Add("dateRange.customDate.end.month", dateRangeTo.Month.ToString());
			postData.Add("dateRange.customDate.end.year", dateRangeTo.Year.ToString());
			postData.Add("domainGroupByPref", "date");
			postData.Add("groupByPref", "date");
			postData.Add("isOldReport", "false");
			postData.Add("outputFormat", "TSV_EXCEL");
			postData.Add("piStart", "-1");
			postData.Add("product", ADSENSE_FOR_DOMAINS);
			postData.Add("reportType", "property");
			postData.Add("reverseSort", "false");
			postData.Add("searchField", "");
			// showAllDomainsOption and domainGroupByPref appear only in the Domains request.
			postData.Add("showAllDomainsOption", "true");
			postData.Add("sortColumn", "0");
			postData.Add("storedReportId", "-1");
			// Download and process the report
			string postResponse = null;
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				webClient.Cookies = Cookies;
				postResponse = Encoding.Unicode.GetString(webClient.UploadValues(REPORTS_PAGE, postData));
			}
			StringReader sr = new StringReader(postResponse);
			string line = null;
			while ((line = sr.ReadLine()) != null) {
				if (line.StartsWith("Date") || line.StartsWith("Totals") || line.StartsWith("Averages") || line.Trim() == string.Empty) {
					continue;
				}
				string[] fields = line.Split('\x0009');
				// The six Domains columns are date, three impression counts, eCPM and earnings.
				if (fields.Length != 6) {
					throw new InternalException("Unexpected data format returned from AdSense");
				}
				ReportData.AdSenseForDomainsReportRow row = reportData.AdSenseForDomainsReport.NewAdSenseForDomainsReportRow();
				DateTime date;
				if (DateTime.TryParseExact(fields[0].Trim(new char[] { '"', ' ' }), "yyyy-MM-dd", null, DateTimeStyles.None, out date)) {
					row.Date = date;
				}
				long totalImpressions;
				if (long.TryParse(fields[1].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out totalImpressions)) {
					row.TotalImpressions = totalImpressions;
				}
				long landingImpressions;
				if (long.TryParse(fields[2].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out landingImpressions)) {
					row.LandingImpressions = landingImpressions;
				}
				long resultsImpressions;
				if (long.TryParse(fields[3].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out resultsImpressions)) {
					row.ResultsImpressions = resultsImpressions;
				}
				decimal ecpm;
				if (decimal.TryParse(fields[4].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					row.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(fields[5].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					row.Earnings = earnings;
				}
				reportData.AdSenseForDomainsReport.Rows.Add(row);
			}
			return reportData;
		}

		public ReportData.AdSenseForSearchReportDataTable GetAdSenseForSearchReport(SimpleDateRange simpleDateRange) {
			return getAdSenseForSearchReport(DateRangeType.Simple, simpleDateRange, DateTime.Now, DateTime.Now).AdSenseForSearchReport;
		}

		public ReportData.AdSenseForSearchReportDataTable GetAdSenseForSearchReport(DateTime dateRangeFrom, DateTime dateRangeTo) {
			return getAdSenseForSearchReport(DateRangeType.Custom, SimpleDateRange.Today, dateRangeFrom, dateRangeTo).AdSenseForSearchReport;
		}

		/// <summary>
		/// Same flow as the Content report but for the Search product, whose second column is
		/// queries instead of impressions.
		/// </summary>
		private ReportData getAdSenseForSearchReport(DateRangeType dateRangeType, SimpleDateRange simpleDateRange, DateTime dateRangeFrom, DateTime dateRangeTo) {
			if (!IsLoggedIn) {
				throw new AdsenseException("The user is not logged in");
			}
			ReportData reportData = new ReportData();
			// Prepare the post data
			NameValueCollection postData = new NameValueCollection();
			postData.Add("dateRange.dateRangeType", dateRangeType.ToString().ToLower());
			postData.Add("dateRange.simpleDate", simpleDateRange.ToString().ToLower());
			postData.Add("dateRange.customDate.start.day", dateRangeFrom.Day.ToString());
			postData.Add("dateRange.customDate.start.month", dateRangeFrom.Month.ToString());
			postData.Add("dateRange.customDate.start.year", dateRangeFrom.Year.ToString());
			postData.Add("dateRange.customDate.end.day", dateRangeTo.Day.ToString());
			postData.Add("dateRange.customDate.end.month", dateRangeTo.Month.ToString());
			postData.Add("dateRange.customDate.end.year", dateRangeTo.Year.ToString());
			postData.Add("groupByPref", "date");
			postData.Add("isOldReport", "false");
			postData.Add("outputFormat", "TSV_EXCEL");
			postData.Add("piStart", "-1");
			postData.Add("product", ADSENSE_FOR_SEARCH);
			postData.Add("reportType", "property");
			postData.Add("reverseSort", "false");
			postData.Add("searchField", "");
			postData.Add("sortColumn", "0");
			postData.Add("storedReportId", "-1");
			// Download and process the report
			string postResponse = null;
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				webClient.Cookies = Cookies;
				postResponse = Encoding.Unicode.GetString(webClient.UploadValues(REPORTS_PAGE, postData));
			}
			StringReader sr = new StringReader(postResponse);
			string line = null;
			while ((line = sr.ReadLine()) != null) {
				if (line.StartsWith("Date") || line.StartsWith("Totals") || line.StartsWith("Averages") || line.Trim() == string.Empty) {
					continue;
				}
				string[] fields = line.Split('\x0009');
				// The six Search columns are date, queries, clicks, CTR, eCPM and earnings.
				if (fields.Length != 6) {
					throw new InternalException("Unexpected data format returned from AdSense");
				}
				ReportData.AdSenseForSearchReportRow row = reportData.AdSenseForSearchReport.NewAdSenseForSearchReportRow();
				DateTime date;
				if (DateTime.TryParseExact(fields[0].Trim(new char[] { '"', ' ' }), "yyyy-MM-dd", null, DateTimeStyles.None, out date)) {
					row.Date = date;
				}
				long queries;
				if (long.TryParse(fields[1].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out queries)) {
					row.Queries = queries;
				}
				long clicks;
				if (long.TryParse(fields[2].Trim(new char[] { '"', ' ' }), NumberStyles.Number, CultureInfo.CurrentCulture, out clicks)) {
					row.Clicks = clicks;
				}
				decimal ctr;
				if (decimal.TryParse(fields[3].Trim(new char[] { '%', '"', ' ' }), NumberStyles.Float, CultureInfo.CurrentCulture, out ctr)) {
					row.CTR = (ctr / 100);
				}
				decimal ecpm;
				if (decimal.TryParse(fields[4].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out ecpm)) {
					row.eCPM = ecpm;
				}
				decimal earnings;
				if (decimal.TryParse(fields[5].Trim(new char[] { '"', ' ' }), NumberStyles.Currency, CultureInfo.CurrentCulture, out earnings)) {
					row.Earnings = earnings;
				}
				reportData.AdSenseForSearchReport.Rows.Add(row);
			}
			return reportData;
		}

		/// <summary>
		/// Downloads the payment history as TSV through a GET rather than a form post, and builds a
		/// standalone PaymentReportDataTable.
		/// </summary>
		public ReportData.PaymentReportDataTable GetPaymentReport(PaymentDateRange dateRange) {
			if (!IsLoggedIn) {
				throw new AdsenseException("The user is not logged in");
			}
			ReportData.PaymentReportDataTable result = new ReportData.PaymentReportDataTable();
			string tsvData = null;
			// Prepare the download URL
			string[] paymentDateRange = new string[] { "LAST_3_MONTHS", "LAST_12_MONTHS", "ALL_TIME" };
			// The enum value indexes the token array: PaymentDateRange.Last12Months is 1, which
			// selects "LAST_12_MONTHS".
			string pageURL = string.Format(PAYMENT_REPORT_PAGE, paymentDateRange[(int)dateRange]);
			// Download the TSV file
			using (GoogleWebClient webClient = new GoogleWebClient()) {
				webClient.Cookies = Cookies;
				// Like the other reports, the body is decoded as UTF-16.
				tsvData = Encoding.Unicode.GetString(webClient.DownloadData(pageURL));
			}
			StringReader sr = new StringReader(tsvData);
			string line = null;
			while ((line = sr.ReadLine()) != null) {
				// Only the header and blank lines are skipped here. There are no totals rows to
				// filter.
				if (line.StartsWith("Date") || line.Trim() == string.Empty) {
					continue;
				}
				// Process the line
				string[] fields = line.Split('\x0009');
				// Payment rows have exactly four tab-separated fields: date, description, amount
				// and balance.
				if (fields.Length != 4) {
					throw new InternalException("Unexpected data format returned from AdSense");
				}
				ReportData.PaymentReportRow row = result.NewPaymentReportRow();
				DateTime date;
				// The fields are not trimmed first, and a null provider means the current culture.
				// For example, "3/7/09" parses as 7 March 2009.
				if (DateTime.TryParseExact(fields[0], "M/d/yy", null, DateTimeStyles.None, out date)) {
					row.Date = date;
				}
				row.Description = fields[1].Trim();
				decimal amount;
				// Plain decimal.TryParse uses the current culture's default number style, so a
				// currency symbol or stray quote leaves Amount unset.
				if (decimal.TryParse(fields[2], out amount)) {
					row.Amount = amount;
				}
				decimal balance;
				if (decimal.TryParse(fields[3], out balance)) {
					row.AccountBalance = balance;
				}
				result.Rows.Add(row);
			}
			return result;
		}

		/// <summary>
		/// Collects every hidden input on a page into post data. NameValueCollection.Add merges
		/// repeated names into one comma-separated entry instead of replacing the earlier value.
		/// </summary>
		private NameValueCollection getPostData(string pageHTML) {
			NameValueCollection postData = new NameValueCollection();
			MatchCollection mc = Regex.Matches(pageHTML, HIDDEN_FIELDS_PATTERN, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
			foreach (Match m in mc) {
				// When a group repeats, Groups returns its last capture, and a missing attribute
				// gives an empty string rather than null.
				string name = m.Groups["Name"].Value;
				string val = m.Groups["Value"].Value;
				postData.Add(name, val);
			}
			return postData;
		}
	}
}
