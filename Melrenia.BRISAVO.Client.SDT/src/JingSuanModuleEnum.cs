namespace Melrenia.BRISAVO.Client.SDT
{
    /// <summary>
    /// The client's page that a link of the browser page opens ("SDTToJSQuickTickEnum:" + name,
    /// which the client's SdtQuickTick reads).
    /// </summary>
    public enum JingSuanModuleEnum
    {
        Keyword,
        LockKeyword
    }
}
