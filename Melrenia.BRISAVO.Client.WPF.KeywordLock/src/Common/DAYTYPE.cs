/*
 * Preset ranges take negative values; CUSTOM is zero, the default.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public enum DAYTYPE
    {
        LAST7DAYS = -4,
        LAST30DAYS = -3,
        LASTMONTH1SOFAR = -2,
        THISMONTH1NUMBERHAS = -1,
        CUSTOM = 0
    }
}
