/*
 * Holds a plain pair of an integer Id and a Name, with no logic or validation of its own.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    internal class ItemInfo
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
