/*
 * Status codes with fixed integer values, so stored or passed numbers keep their meaning.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public enum LockState
    {
        Success = 0,
        Run = 1,
        ValidateError = 2,
        MaxPriceError = 3,
        MaxIndexError = 4,
        NoProxy = 5,
        FistLargerMaxPrice = 6,
        AllComplete = 7,
        Exception = 8,
        AllBegin = 9,
        KWHighRun = 10,
        KWNextRun = 11,
        StartCheck = 12,
        ThreadWait = 13,
        /// <summary>
        /// Value 14 has no member, so casting 14 gives an unnamed LockState.
        /// </summary>
        MinorAdjust = 15,
        LastRuan = 16,
        BaiduError = 17,
    }
}
