/*
 * Three edit modes: Add, Update and SingleUpdate, with Add as zero.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public enum TimeInfoEditState
    {
        Add,
        Update,
        SingleUpdate
    }
}
