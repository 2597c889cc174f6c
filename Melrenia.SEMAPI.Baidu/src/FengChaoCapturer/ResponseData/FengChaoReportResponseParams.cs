using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 获取数据响应结果
    /// </summary>
    public class FengChaoReportResponseParams
    {
        /// <summary>
        /// 决策数据
        /// </summary>
        public reportdata data { get; set; }

        /// <summary>
        /// 请求是否成功
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public error error { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public error errorCode { get; set; }

        /// <summary>
        /// 解析获取数据的响应参数，返回FengChaoReportResponseParams
        /// </summary>
        /// <param name="responseparams"></param>
        /// <returns></returns>
        public static FengChaoReportResponseParams Parse(string responseparams)
        {
            // Json.NET matches JSON property names to these lowercase members case-insensitively,
            // so the payload's keys need not match case exactly. The "as" cast yields null rather
            // than throwing if the result is not this type, and a JSON "null" body also returns
            // null, so callers must check before reading status or data. Malformed JSON throws a
            // JsonReaderException instead of returning null. Both error and errorCode use the
            // error shape; whichever key is absent stays null, and a missing status deserializes
            // as 0.
            return JsonConvert.DeserializeObject(responseparams, typeof(FengChaoReportResponseParams)) as FengChaoReportResponseParams;
        }
    }

    /// <summary>
    /// 获取实时资讯响应结果
    /// </summary>
    public class data
    {
        /// <summary>
        /// 数据
        /// </summary>
        public object[] listData { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public object sum { get; set; }
    }

    /// <summary>
    /// 获取数据响应结果
    /// </summary>
    public class getdata
    {
        /// <summary>
        /// 数据
        /// </summary>
        public object[] listData { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int totalCount { get; set; }
    }

    /// <summary>
    /// 离线数据获取URL
    /// </summary>
    public class urldata
    {
        /// <summary>
        /// 是否为异步任务
        /// </summary>
        int isAsyncTask { get; set; }

        /// <summary>
        /// 异步任务ID
        /// </summary>
        object taskId { get; set; }
    }

    /// <summary>
    /// 获取数据响应结果
    /// </summary>
    public class reportdata
    {
        /// <summary>
        /// 指标列表
        /// </summary>
        public string[] COL { get; set; }

        /// <summary>
        /// 报表名称
        /// </summary>
        public string reportName { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public int totalCount { get; set; }

        /// <summary>
        /// 指标列合计
        /// </summary>
        public int[] SUM { get; set; }

        /// <summary>
        /// 指标对应的值
        /// </summary>
        public object[] data { get; set; }
    }

    /// <summary>
    /// 获取数据错误响应结果
    /// </summary>
    public class error
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 响应说明
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 响应详细信息
        /// </summary>
        public string detail { get; set; }

        /// <summary>
        /// 错误参数（请求数组），按照请求次序从0开始标记，服务器未处理的请求， index = -1
        /// </summary>
        public int idx { get; set; }
    }
}
