// Stand-in for Google's sign-in pages and the AdSense pages the program reads, which can't be
// reached here. It listens on 127.0.0.1 only and serves, in the forms the program parses: the
// login page, the answer to the posted login form, a page with a meta refresh, the overview page,
// the aggregate report and the payment file. Every figure is summed from the data file over the
// range asked; a request without the session cookie gets the login page.
//
// Data file, tab-separated, one record a line ('#' starts a comment):
//   account  <e-mail>  <password>
//   content  <yyyy-MM-dd>  <impressions>  <clicks>  <earnings>
//   domains  <yyyy-MM-dd>  <total impressions>  <landing impressions>  <results impressions>  <earnings>
//   search   <yyyy-MM-dd>  <queries>  <clicks>  <earnings>
//   payment  <yyyy-MM-dd>  <description>  <amount>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace Stubs
{
    public class AdSenseServer : IDisposable
    {
        private const string LOGIN_FORM = "<html><body><form action=\"ServiceLoginAuth\" method=\"post\">\n" +
            "<input type=\"hidden\" name=\"continue\" value=\"https://www.google.com/adsense/login-box-gaiaauth\">\n" +
            "<input type=\"hidden\" value=\"adsense\" name=\"service\">\n" +
            "<input type=\"text\" name=\"Email\"><input type=\"password\" name=\"Passwd\">\n" +
            "<input type=\"submit\" name=\"Sign in\" value=\"Sign in\"></form></body></html>";

        private static readonly CultureInfo Us = new CultureInfo("en-US");

        /// <summary>Per product: its code in the report form, its key in the data file, its
        /// name on the overview page and whether its counts give a CTR (clicks over the first
        /// count).</summary>
        private static readonly string[][] Products = {
            new[] { "afc", "content", "AdSense for Content", "ctr" },
            new[] { "afd", "domains", "AdSense for Domains", "" },
            new[] { "afs", "search", "AdSense for Search", "ctr" } };

        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private readonly Dictionary<string, SortedDictionary<DateTime, decimal[]>> _figures = new Dictionary<string, SortedDictionary<DateTime, decimal[]>>();
        private readonly List<KeyValuePair<DateTime, string[]>> _payments = new List<KeyValuePair<DateTime, string[]>>();
        /// <summary>
        /// In this stub, only one account can sign in: the last account line of the data file, with
        /// its exact e-mail and password. Google accepts any of its accounts.
        /// </summary>
        private string _email;
        private string _password;

        public AdSenseServer(int port, string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] f = line.Split('\t');
                if (line.Trim() == string.Empty || line.StartsWith("#"))
                {
                    continue;
                }
                if (f[0] == "account")
                {
                    _email = f[1];
                    _password = f[2];
                }
                else if (f[0] == "payment")
                {
                    _payments.Add(new KeyValuePair<DateTime, string[]>(DateTime.ParseExact(f[1], "yyyy-MM-dd", Us), f));
                }
                else
                {
                    DateTime date = DateTime.ParseExact(f[1], "yyyy-MM-dd", Us);
                    decimal[] values = f.Skip(2).Select(v => decimal.Parse(v, Us)).ToArray();
                    if (!_figures.ContainsKey(f[0]))
                    {
                        _figures[f[0]] = new SortedDictionary<DateTime, decimal[]>();
                    }
                    decimal[] sum;
                    _figures[f[0]][date] = _figures[f[0]].TryGetValue(date, out sum) ? sum.Zip(values, (a, b) => a + b).ToArray() : values;
                }
            }
            _payments.Sort((a, b) => a.Key.CompareTo(b.Key));
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: AdSenseServer.exe <port> <data file>");
                return;
            }
            using (AdSenseServer server = new AdSenseServer(int.Parse(args[0]), args[1]))
            {
                server.Start();
                Console.WriteLine("AdSense stand-in on http://127.0.0.1:{0}/", args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    answer(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    write(context.Response, ex.Message, Encoding.UTF8);
                }
            }
        }

        private void answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            NameValueCollection form = request.HttpMethod == "POST"
                ? HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd())
                : new NameValueCollection();
            string path = request.Url.AbsolutePath;
            if (path == "/accounts/ServiceLoginAuth")
            {
                if (form["continue"] == null || form["Email"] != _email || form["Passwd"] != _password)
                {
                    write(response, "<html><body><div class=\"errormsg\" id=\"errormsg_0_Passwd\">The username or password you entered is incorrect. Please try again.</div>" + LOGIN_FORM + "</body></html>", Encoding.UTF8);
                    return;
                }
                string session = Guid.NewGuid().ToString("N");
                lock (_sessions)
                {
                    _sessions.Add(session);
                }
                response.Headers.Add("Set-Cookie", "SID=" + session + "; Path=/");
                write(response, "<html><body><a href=\"https://www.google.com/accounts/CheckCookie?continue=" + HttpUtility.UrlEncode(form["continue"]) + "&amp;chtml=LoginDoneHtml\">Continue</a></body></html>", Encoding.UTF8);
                return;
            }
            Cookie cookie = request.Cookies["SID"];
            bool signedIn;
            lock (_sessions)
            {
                signedIn = cookie != null && _sessions.Contains(cookie.Value);
            }
            if (!signedIn)
            {
                write(response, LOGIN_FORM, Encoding.UTF8);
            }
            else if (path == "/accounts/CheckCookie")
            {
                write(response, "<html><head><meta http-equiv=\"refresh\" content=\"0; url=&#39;" + HttpUtility.HtmlEncode(request.QueryString["continue"]) + "&#39;\"></head></html>", Encoding.UTF8);
            }
            else if (path == "/adsense/report/overview")
            {
                write(response, overview(request.QueryString["timePeriod"]), Encoding.UTF8);
            }
            else if (path == "/adsense/report/aggregate")
            {
                write(response, aggregate(form), Encoding.Unicode);
            }
            else if (path == "/adsense/reports-payment")
            {
                write(response, paymentFile(request.QueryString["reportRange"]), Encoding.Unicode);
            }
            else
            {
                // In this stub, a signed-in request for any other path gets a short page with
                // status 200. Google answers a path it does not know with an error status.
                write(response, "<html><body>AdSense</body></html>", Encoding.UTF8);
            }
        }

        private static void write(HttpListenerResponse response, string text, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(text);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// The first and last day of a simple range, counted back from today.
        /// </summary>
        private DateTime[] simpleRange(string name)
        {
            DateTime today = DateTime.Today;
            DateTime firstOfMonth = new DateTime(today.Year, today.Month, 1);
            switch (name)
            {
                case "today": return new[] { today, today };
                case "yesterday": return new[] { today.AddDays(-1), today.AddDays(-1) };
                case "last7days": return new[] { today.AddDays(-6), today };
                case "thismonth": return new[] { firstOfMonth, today };
                case "lastmonth": return new[] { firstOfMonth.AddMonths(-1), firstOfMonth.AddDays(-1) };
                case "sincelastpayment": return new[] { _payments.Count > 0 ? _payments[_payments.Count - 1].Key.AddDays(1) : DateTime.MinValue, today };
                case "alltime": return new[] { DateTime.MinValue, today };
            }
            throw new ArgumentException("Unknown date range " + name);
        }

        private static decimal[] sum(IEnumerable<decimal[]> days, int count)
        {
            decimal[] total = new decimal[count];
            foreach (decimal[] day in days)
            {
                for (int i = 0; i < count; i++)
                {
                    total[i] += day[i];
                }
            }
            return total;
        }

        /// <summary>
        /// The counts, the CTR where the product has one, the eCPM and the earnings, as AdSense
        /// writes them ("1,234", "0.97%", "$1.23").
        /// </summary>
        private static List<string> cells(string[] product, decimal[] values)
        {
            int counts = values.Length - 1;
            decimal earnings = values[counts];
            List<string> result = values.Take(counts).Select(v => v.ToString("N0", Us)).ToList();
            if (product[3] == "ctr")
            {
                result.Add((values[0] == 0 ? 0 : values[1] / values[0] * 100).ToString("0.00", Us) + "%");
            }
            result.Add((values[0] == 0 ? 0 : earnings / values[0] * 1000).ToString("C", Us));
            result.Add(earnings.ToString("C", Us));
            return result;
        }

        private string overview(string timePeriod)
        {
            DateTime[] range = simpleRange(timePeriod);
            StringBuilder html = new StringBuilder("<html><body><table class=\"overview\">\n");
            foreach (string[] product in Products.Where(p => _figures.ContainsKey(p[1])))
            {
                SortedDictionary<DateTime, decimal[]> figures = _figures[product[1]];
                decimal[] total = sum(figures.Where(d => d.Key >= range[0] && d.Key <= range[1]).Select(d => d.Value), figures.First().Value.Length);
                html.AppendFormat("<tr><td class=\"product\"><span class=\"productname\">{0}</span> <a href=\"#\">details</a></td>\n", product[2]);
                foreach (string cell in cells(product, total))
                {
                    html.AppendFormat("<td class=\"num\">{0}</td>\n", cell);
                }
                html.Append("</tr>\n");
            }
            return html.Append("</table></body></html>").ToString();
        }

        private string aggregate(NameValueCollection form)
        {
            string[] product = Products.First(p => p[0] == form["product"]);
            DateTime[] range = form["dateRange.dateRangeType"] == "custom"
                ? new[] { customDate(form, "start"), customDate(form, "end") }
                : simpleRange(form["dateRange.simpleDate"]);
            SortedDictionary<DateTime, decimal[]> figures;
            _figures.TryGetValue(product[1], out figures);
            List<KeyValuePair<DateTime, decimal[]>> days = (figures ?? new SortedDictionary<DateTime, decimal[]>()).Where(d => d.Key >= range[0] && d.Key <= range[1]).ToList();
            string[] header = product[0] == "afd"
                ? new[] { "Date", "Total impressions", "Landing impressions", "Results impressions", "Page eCPM", "Earnings" }
                : product[0] == "afc" ? new[] { "Date", "Page impressions", "Clicks", "Page CTR", "Page eCPM", "Earnings" }
                : new[] { "Date", "Queries", "Clicks", "CTR", "eCPM", "Earnings" };
            StringBuilder tsv = new StringBuilder(string.Join("\t", header) + "\n");
            foreach (KeyValuePair<DateTime, decimal[]> day in days)
            {
                tsv.Append(day.Key.ToString("yyyy-MM-dd", Us) + "\t" + string.Join("\t", cells(product, day.Value)) + "\n");
            }
            if (days.Count > 0)
            {
                decimal[] total = sum(days.Select(d => d.Value), days[0].Value.Length);
                tsv.Append("Totals\t" + string.Join("\t", cells(product, total)) + "\n");
                tsv.Append("Averages\t" + string.Join("\t", cells(product, total.Select(v => v / days.Count).ToArray())) + "\n");
            }
            return tsv.ToString();
        }

        private static DateTime customDate(NameValueCollection form, string which)
        {
            string prefix = "dateRange.customDate." + which + ".";
            return new DateTime(int.Parse(form[prefix + "year"]), int.Parse(form[prefix + "month"]), int.Parse(form[prefix + "day"]));
        }

        /// <summary>
        /// The payments of the range, oldest first, each with the balance it left: all earnings up
        /// to its day less all payments up to it.
        /// </summary>
        private string paymentFile(string reportRange)
        {
            DateTime today = DateTime.Today;
            DateTime from = reportRange == "LAST_3_MONTHS" ? today.AddMonths(-3)
                : reportRange == "LAST_12_MONTHS" ? today.AddMonths(-12)
                : reportRange == "ALL_TIME" ? DateTime.MinValue : DateTime.MaxValue;
            StringBuilder tsv = new StringBuilder("Date\tDescription\tAmount\tAccount Balance\n");
            decimal paid = 0;
            foreach (KeyValuePair<DateTime, string[]> payment in _payments)
            {
                decimal amount = decimal.Parse(payment.Value[3], Us);
                paid += amount;
                decimal earned = _figures.Values.SelectMany(f => f.Where(d => d.Key <= payment.Key).Select(d => d.Value[d.Value.Length - 1])).Sum();
                if (payment.Key >= from)
                {
                    tsv.AppendFormat(Us, "{0}\t{1}\t{2:0.00}\t{3:0.00}\n", payment.Key.ToString("M/d/yy", Us), payment.Value[2], amount, earned - paid);
                }
            }
            return tsv.ToString();
        }
    }
}
