namespace SEM.PSO.QueryKeyword.ResponseData
{
    /// <summary>
    /// One ad on a result page: its 1-based rank, where it stands and the URL it shows.
    /// </summary>
    public class RankInfo
    {
        public int Rank { get; set; }

        public RankType RankType { get; set; }

        public string DisplayUrl { get; set; }
    }

    /// <summary>
    /// Where an ad stands on the result page: above the results, left below them, or on the right.
    /// </summary>
    public enum RankType
    {
        LeftTopRank = 0,
        LeftRank = 1,
        RightRank = 2,
    }
}
