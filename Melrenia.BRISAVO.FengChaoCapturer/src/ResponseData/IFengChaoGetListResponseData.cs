/*
 * Exposes a parsed list reply as a settable Params property on a response.
 */
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;

namespace Melrenia.BRISAVO.FengChaoCapturer.ResponseData
{
    public interface IFengChaoGetListResponseData : IFengChaoResponseData
    {
        FengChaoGetResponseParams Params { get; set; }
    }
}
