/*
 * Converts a boolean to an integer flag: 1 for true, 0 for false.
 */
namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.ViewModels
{
    public class BoolHelper
    {
        public static int ToInt(bool boolvalue)
        {
            if (boolvalue)
                return 1;
            else
                return 0;
        }
    }

}
