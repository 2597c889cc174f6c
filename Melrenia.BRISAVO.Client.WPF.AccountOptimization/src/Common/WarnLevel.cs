namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common
{
    /// <summary>
    /// The handling a KPI warning suggests; the optimization panel shows the matching part.
    /// </summary>
    public enum WarnLevel
    {
        None,

        /// <summary>Raise the bid by the click-rate estimate (ranking below the top three).</summary>
        HigherBidByCTR,

        /// <summary>Raise the bid towards the target ranking.</summary>
        HigherBidByRank,

        /// <summary>Make the creatives more attractive.</summary>
        CreativeOptimization,

        /// <summary>Look at the keyword's search popularity.</summary>
        PopularKeywords,

        CreativeOptimizationAndPopularKeywords,

        /// <summary>Check that the conversion tracking code counts.</summary>
        AddMonitorCode
    }
}
