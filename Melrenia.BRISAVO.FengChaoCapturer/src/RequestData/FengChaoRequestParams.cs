namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Parameters of a request; they are sent as JSON.
    /// </summary>
    public class FengChaoRequestParams
    {
    }

    /// <summary>
    /// Parameters of a request for given objects: the fields wanted, their level and which ids.
    /// </summary>
    public class FengChaoGetRequestParams : FengChaoRequestParams
    {
        public string[] fields { get; set; }

        public string level { get; set; }

        public object condition { get; set; }
    }

    /// <summary>
    /// Selects ad groups by id.
    /// </summary>
    public class unitcondition
    {
        public long[] unitid { get; set; }
    }
}
