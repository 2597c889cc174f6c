/*
 * Four price adjustment kinds; an unset field defaults to Quick, value zero.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public enum PriceAdjustStatus
    {
        Quick = 0,
        Minor = 1,
        Average = 2,
        Restore = 3,
    }
}
