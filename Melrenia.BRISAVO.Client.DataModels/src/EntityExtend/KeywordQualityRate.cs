namespace Melrenia.BRISAVO.Client.DataModels.EntityExtend
{
    /// <summary>
    /// Quality distribution of an account's keywords: the share of one-, two- and three-star
    /// keywords, and their total count.
    /// </summary>
    public class KeywordQualityRate
    {
        public double OnePercent { get; set; }

        public double TwoPercent { get; set; }

        public double ThreePercent { get; set; }

        public long TotalCount { get; set; }
    }
}
