/*
 * Converts a raw operation status code so that OperationStatus.虚拟广告位 is reported as
 * OperationStatus.在投. Every other code is returned unchanged.
 */
using Melrenia.BRISAVO.Client.DataModels.Audiences;
using Melrenia.BRISAVO.Client.DataModels.EnumDataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public static class ModifiedOperationStatusClass
    {
        public static int GetModifiedOperationStatus(int OriOperationStatus)
        {
             //虚拟广告位相当于已启用,等于2
             int modifiedOperationStatus = 0;

            // Codes not defined in OperationStatus also fall through to the else branch and are
            // passed back as they are.
            if(OriOperationStatus==(int)OperationStatus.虚拟广告位)
            {
                modifiedOperationStatus = (int)OperationStatus.在投;
            }
            else
            {
               modifiedOperationStatus = OriOperationStatus;

            }

            return modifiedOperationStatus;

        }
    }
}
