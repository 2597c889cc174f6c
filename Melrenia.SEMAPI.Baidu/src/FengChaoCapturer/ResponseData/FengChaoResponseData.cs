/*
 * Response wrapper whose Params holds the parameters of a plain get response.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    public class FengChaoResponseData : IFengChaoGetResponseData, IFengChaoResponseData
    {
        public FengChaoResponseParams Params { get; set; }
    }
}
