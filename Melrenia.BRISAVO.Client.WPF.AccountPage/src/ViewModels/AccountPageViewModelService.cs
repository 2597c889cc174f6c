/*
 * Static bridge that lets code without a view model reference ask the current AccountPageViewModel
 * to load the right-hand area for an account.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels
{
    public class AccountPageViewModelService
    {
        private static AccountPageViewModel _accountPageViewModels;

        public AccountPageViewModelService(AccountPageViewModel vm)
        {
            // A null argument keeps the previous view model; the last non-null one constructed
            // serves every static caller, and calls made before any such construction do nothing.
            if (vm != null)
            {
                _accountPageViewModels = vm;
            }
        }

        /// <summary>
        /// 左侧点击一行数据，右侧区域的加载
        /// </summary>
        /// <param name="account"></param>
        public static void LoadDataRight(DataModels.Account account)
        {
            if (_accountPageViewModels != null)
            {
                _accountPageViewModels.LoadRight(account);
            }
        }
    }
}
