/*
 * Response wrapper whose Params holds the parameters of a report response.
 */
namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    public class FengChaoReportResponse:IFengChaoReportResponseData, IFengChaoResponseData
    {
        public FengChaoReportResponseParams Params { get; set; }
    }
}
