/*
 * Holds update result fields directly instead of in a Params object; data and error are untyped
 * objects that callers must inspect.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 更新推广组响应数据接口
    /// </summary>
    public interface IFengChaoUpdateResponseData: IFengChaoResponseData
    {
        object data { get; set; }           // 推广组数据
        int status { get; set; }            // 响应状态码
        string errorCode { get; set; }      // 错误代码
        object error { get; set; }          // 响应错误信息
    }
}
