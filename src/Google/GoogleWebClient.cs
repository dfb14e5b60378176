using System;
using System.Net;

using GoogleAdsenseChecker.Properties;

namespace GoogleAdsenseChecker.Google {
	/// <summary>
	/// A WebClient that sends its Cookies with every request and keeps the cookies the answers
	/// set, so a session that Login opens carries over to the report calls.
	/// </summary>
	public class GoogleWebClient : WebClient {
		public GoogleWebClient() {
			Cookies = new CookieContainer();
		}

		public CookieContainer Cookies {
			get;
			set;
		}

		protected override WebRequest GetWebRequest(Uri address) {
			// When the GoogleServer setting names a server, such as http://127.0.0.1:8080, the
			// request goes to its scheme, host and port, keeping the path and query.
			if (!string.IsNullOrEmpty(Settings.Default.GoogleServer)) {
				Uri server = new Uri(Settings.Default.GoogleServer);
				UriBuilder builder = new UriBuilder(address);
				builder.Scheme = server.Scheme;
				builder.Host = server.Host;
				builder.Port = server.Port;
				address = builder.Uri;
			}
			WebRequest request = base.GetWebRequest(address);
			HttpWebRequest httpRequest = request as HttpWebRequest;
			if (httpRequest != null) {
				httpRequest.CookieContainer = Cookies;
			}
			return request;
		}
	}
}
