namespace Melrenia.BRISAVO.Server.Common
{
    /// <summary>
    /// Only one code is defined, and it does not start at zero.
    /// </summary>
    public enum ESEMDataFormatType
    {
        /// <summary>
        /// Marks the column that carries a keyword's identifier.
        /// </summary>
        keyWordID = 900,

        /// <summary>
        /// The keywords' performance report (impressions, clicks, cost and position per keyword).
        /// </summary>
        WORD_KEYWORD_PERFORMANCE_REPORT = 901,

        /// <summary>
        /// The same keyword report under the name the search engine's V4 API gives it.
        /// </summary>
        SearchReport = WORD_KEYWORD_PERFORMANCE_REPORT,
    }
}
