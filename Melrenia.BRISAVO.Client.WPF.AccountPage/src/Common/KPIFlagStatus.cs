/*
 * Defines the states of a KPI flag; the only value is User, equal to 1.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// KPI标记的状态
    /// </summary>
    public enum KPIFlagStatus
    {
        User = 1
    }
}
