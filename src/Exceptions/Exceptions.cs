using System;

namespace GoogleAdsenseChecker.Exceptions
{
    /// <summary>
    /// An AdSense call that cannot go on, such as a report asked for before Login.
    /// </summary>
    public class AdsenseException : Exception
    {
        public AdsenseException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The sign-in page refused the credentials; the message is the page's own error text.
    /// </summary>
    public class LoginException : AdsenseException
    {
        public LoginException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A page or report came back in a form the parser does not know.
    /// </summary>
    public class InternalException : AdsenseException
    {
        public InternalException(string message)
            : base(message)
        {
        }
    }
}
