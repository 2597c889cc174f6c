/*
 * Pairs an integer target position with a RunStateEnum state; callers can set either property.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class RunState
    {
        public int TargetPosition { get; set; }

        public RunStateEnum State { get; set; }
    }
}
