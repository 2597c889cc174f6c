namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// Kind of page snapshot a sniffer keeps; each kind has its own folder under Snap.
    /// </summary>
    public enum SnapType
    {
        Rank = 0,
    }
}
