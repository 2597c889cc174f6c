/*
 * Plain int flags, not an enum, so any int can be compared with them; the values are sparse, from
 * -1 to 100.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public static class SnifKeywordflagConstant
    {
        public const int Normal = 0;
        public const int NoRun = -1;
        public const int Runing = 1;
        public const int Complete = 4;
        public const int HighRun = 100;
    }
}
