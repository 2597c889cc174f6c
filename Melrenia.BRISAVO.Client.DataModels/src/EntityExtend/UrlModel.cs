namespace Melrenia.BRISAVO.Client.DataModels.EntityExtend
{
    /// <summary>
    /// A URL pair offered for a creative: the landing URL and the display URL.
    /// </summary>
    public class UrlModel
    {
        public string Url { get; set; }

        public string ShowUrl { get; set; }
    }
}
