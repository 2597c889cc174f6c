/*
 * Extends the common response contract with parameters for a single lookup, typed as
 * FengChaoResponseParams.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 获取推广组响应数据接口
    /// </summary>
    public interface IFengChaoGetResponseData : IFengChaoResponseData
    {
        FengChaoResponseParams Params { get; set; }   // 响应附加参数
    }
}
