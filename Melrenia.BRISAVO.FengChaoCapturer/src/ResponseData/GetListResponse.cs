/*
 * Maps the JSON reply of a list request onto a status, an error value and a data block holding one
 * page of untyped items plus the total count.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Melrenia.BRISAVO.FengChaoCapturer.ResponseData
{
    public class FengChaoGetResponseParams
    {
        public getdata data { get; set; }
        //
        // 摘要:
        //     Http状态码
        public int status { get; set; }

        public object error { get; set; }



        public static FengChaoGetResponseParams Parse(string responseparams)
        {
            // Returns null when the JSON text is the literal null, and malformed JSON throws
            // instead.
            return JsonConvert.DeserializeObject(responseparams, typeof(FengChaoGetResponseParams)) as FengChaoGetResponseParams;
        }
    }

    public class getdata
    {
        //
        // 摘要:
        //     当前页列表信息，如果当前没有数据，则listData为空数组
        public object[] listData { get; set; }
        //
        // 摘要:
        //     总记录数，重新通过分页接口获取数据时，需要重新获取
        public int totalCount { get; set; }
    }
}
