/*
 * Response wrapper whose Params holds the parameters of an update-URL response.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    public class FengChaoUpdateURLResponse:IFengChaoUpdateURLResponseData, IFengChaoResponseData
    {
        public FengChaoUpdateURLResponseParams Params { get; set; }
    }
}
