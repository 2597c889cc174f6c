/*
 * Response wrapper whose Params holds the parameters of a get-list response.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    public class FengChaoGetResponseData : IFengChaoGetListResponseData, IFengChaoResponseData
    {
        public FengChaoGetResponseParams Params { get; set; }
    }
}
