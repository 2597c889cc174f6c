/*
 * Three weight directions; an unset field defaults to Normal, value zero.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public enum WeightState
    {
        Normal = 0,
        Up = 1,
        Down = 2,
    }
}
