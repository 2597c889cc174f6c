namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// Header of every reply: status 0 means success; on failure the failures say why.
    /// </summary>
    public class ResHeader
    {
        public string desc { get; set; }

        public Failures[] failures { get; set; }

        public int? oprs { get; set; }

        public string oprtime { get; set; }

        public int? quota { get; set; }

        public int? rquota { get; set; }

        public int? status { get; set; }
    }

    /// <summary>
    /// One failure of a request: its code, message, the position of the item and its content.
    /// </summary>
    public class Failures
    {
        public int? code { get; set; }

        public string message { get; set; }

        public string position { get; set; }

        public string content { get; set; }
    }
}
