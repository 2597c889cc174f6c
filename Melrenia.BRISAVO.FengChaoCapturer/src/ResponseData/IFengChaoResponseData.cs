namespace Melrenia.BRISAVO.FengChaoCapturer.ResponseData
{
    /// <summary>
    /// A reply of the FengChao console, as its request reads it.
    /// </summary>
    public interface IFengChaoResponseData
    {
    }

    /// <summary>
    /// Reply to a request for given objects.
    /// </summary>
    public interface IFengChaoGetResponseData : IFengChaoResponseData
    {
        FengChaoGetResponseParams Params { get; set; }
    }

    /// <summary>
    /// A list reply: serves both the list and the get contracts.
    /// </summary>
    public class FengChaoGetResponseData : IFengChaoGetListResponseData, IFengChaoGetResponseData
    {
        public FengChaoGetResponseParams Params { get; set; }
    }
}
