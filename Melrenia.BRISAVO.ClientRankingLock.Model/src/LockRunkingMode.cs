/*
 * Three modes with fixed values; an unset field of this type defaults to LeftOrRight, value zero.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public enum LockRunkingMode
    {
        LeftOrRight = 0,
        Left = 1,
        Right = 2,
    }
}
