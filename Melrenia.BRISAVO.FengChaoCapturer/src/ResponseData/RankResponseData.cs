namespace Melrenia.BRISAVO.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// Reply to a rank preview request.
    /// </summary>
    public class FengChaoRankResponseData : IFengChaoResponseData
    {
        public FengChaoRankResponseParams Params { get; set; }
    }

    /// <summary>
    /// Mirrors the rank preview reply; property names match the JSON keys.
    /// </summary>
    public class FengChaoRankResponseParams
    {
        public rankdata data { get; set; }

        public int status { get; set; }

        public object error { get; set; }
    }

    /// <summary>
    /// The result page (its HTML and charset) and the ads on it in page order.
    /// </summary>
    public class rankdata
    {
        public string html { get; set; }

        public string charset { get; set; }

        public rankad[] ads { get; set; }
    }

    /// <summary>
    /// One ad: area is "top", "left" or "right"; showurl is the URL it displays.
    /// </summary>
    public class rankad
    {
        public string area { get; set; }

        public string showurl { get; set; }
    }
}
