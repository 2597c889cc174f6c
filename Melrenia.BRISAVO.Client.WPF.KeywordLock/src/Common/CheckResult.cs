/*
 * Four check outcomes; none, value zero, is the default.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public enum CheckResult
    {
        none,
        green,
        red,
        yellow
    }
}
