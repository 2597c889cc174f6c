/*
 * Offers one static method that takes an Account and declares a boolean answer about it.
 */
using System;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class AccountDBHelper
    {
        public static bool ExitInDB(Account account)
        {
            throw new Exception();
        }
    }
}
