namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// Flag the user puts on a keyword recommendation (KRResult.ListFlag); 全部 and 默认 are the
    /// filters "all" and "no flag".
    /// </summary>
    public enum KRFlag
    {
        全部,
        默认,
        Red,
        Blue,
        Yellow,
        White,
        Preserve
    }
}
