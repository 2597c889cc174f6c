/*
 * Adds report-download parameters to the common response contract through a typed Params property.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 数据报告下载请求响应数据接口
    /// </summary>
    public interface IFengChaoReportResponseData: IFengChaoResponseData
    {
        FengChaoReportResponseParams Params { get; set; }   // 响应附加参数
    }
}
