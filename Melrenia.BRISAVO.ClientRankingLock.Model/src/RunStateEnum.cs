/*
 * Three run outcomes; an unset field defaults to Normal, value zero.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public enum RunStateEnum
    {
        Normal = 0,
        ExactSuccess = 1,
        ExactUnSuccess = 2,
    }
}
