namespace GoogleAdsenseChecker.Reports
{
    /// <summary>
    /// The AdSense product a data or graph report shows.
    /// </summary>
    public enum ReportProduct
    {
        AdSenseForContent,
        AdSenseForDomains,
        AdSenseForSearch
    }
}
