/*
 * Offers one static method that hands a message string to MessageBoxInDispatcher.Show.
 */
namespace Melrenia.BRISAVO.Client.WPF.Common.CommonMessageBox
{
    public class CommonMessageBox
    {
        public static void CommonMessage(string message)
        {
            MessageBoxInDispatcher.Show(message);
        }
    }
}
