/*
 * Five grouping levels: Account, Campain, AdGroup, Region and Tag, with Account as zero.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public enum TagEnum
    {
        Account,
        Campain,
        AdGroup,
        Region,
        Tag
    }
}
