/*
 * Adds a typed parameters object for list results to the common response contract.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// 获取推广组列表响应数据接口
    /// </summary>
    public interface IFengChaoGetListResponseData : IFengChaoResponseData
    {
        FengChaoGetResponseParams Params { get; set; }   // 响应附加参数
    }
}
