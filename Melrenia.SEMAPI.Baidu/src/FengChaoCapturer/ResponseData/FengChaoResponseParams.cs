using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// A reply of the FengChao console, as its request reads it.
    /// </summary>
    public interface IFengChaoResponseData
    {
    }

    /// <summary>
    /// Reply to a request for given objects: the records (JSON objects), status and error.
    /// </summary>
    public class FengChaoResponseParams
    {
        public getlistdata data { get; set; }

        public int status { get; set; }

        public object error { get; set; }

        public static FengChaoResponseParams Parse(string responseparams)
        {
            return JsonConvert.DeserializeObject(responseparams, typeof(FengChaoResponseParams)) as FengChaoResponseParams;
        }
    }

    /// <summary>
    /// Reply to a paged list request: one page of records and the total count.
    /// </summary>
    public class FengChaoGetResponseParams
    {
        public getlistdata data { get; set; }

        public int status { get; set; }

        public object error { get; set; }

        public static FengChaoGetResponseParams Parse(string responseparams)
        {
            return JsonConvert.DeserializeObject(responseparams, typeof(FengChaoGetResponseParams)) as FengChaoGetResponseParams;
        }
    }

    /// <summary>
    /// Records of a reply; each is a JSON object read by field name.
    /// </summary>
    public class getlistdata
    {
        public dynamic[] listData { get; set; }

        public int totalCount { get; set; }
    }

    /// <summary>
    /// Reply to an add, copy or update request.
    /// </summary>
    public class UpdateKeywordResponseData : IFengChaoUpdateResponseData
    {
        public object data { get; set; }

        public int status { get; set; }

        public string errorCode { get; set; }

        public object error { get; set; }
    }
}
