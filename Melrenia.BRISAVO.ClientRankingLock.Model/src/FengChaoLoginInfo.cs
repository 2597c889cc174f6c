/*
 * Carries a user name and password as two plain strings that callers set freely, with no checks.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class FengChaoLoginInfo
    {

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
