/*
 * Returns the status an item should carry after an edit: NoChange becomes Modified, and any other
 * status is returned unchanged.
 */
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public static class ModifiedOperationStatusClass
    {
        public static int GetModifiedOperationStatus(int OriOperationStatus)
        {
            int retInt = 0;
            // Only NoChange is promoted, so an item that already holds a different status keeps it
            // after another edit.
            if (OriOperationStatus == (int)OperationStatus.NoChange)
            {
                retInt = (int)OperationStatus.Modified;
            }
            else
            {
                retInt = OriOperationStatus;
            }

            return retInt;
        }
    }
}
