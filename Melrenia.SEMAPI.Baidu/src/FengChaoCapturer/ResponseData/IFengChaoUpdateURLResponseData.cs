/*
 * Adds landing-page update parameters to the common response contract through a typed Params
 * property.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 更改推广组落地页响应数据接口
    /// </summary>
    public interface IFengChaoUpdateURLResponseData: IFengChaoResponseData
    {
        FengChaoUpdateURLResponseParams Params { get; set; }        // 响应附加参数
    }
}
