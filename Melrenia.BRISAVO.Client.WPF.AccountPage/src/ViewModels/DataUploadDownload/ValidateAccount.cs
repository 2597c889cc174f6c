/*
 * Pairs an account with a settable IsValidateOk flag that the constructor sets to true. The
 * wrapped account is read-only and cannot be replaced after construction.
 */
using Melrenia.BRISAVO.Client.DataModels;
using System.ComponentModel.DataAnnotations;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    public class ValidateAccount
    {
        Account account;
        public ValidateAccount(Account account)
        {
            this.account = account;
            IsValidateOk = true;
        }

        public Account Account
        {
            get { return account; }
        }

        public bool IsValidateOk { get; set; }
    }
}
