using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Views;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock
{
    /// <summary>
    /// What the shell asks of the rank-lock page from outside: the floating status window, and
    /// saving the page's state when the program ends.
    /// </summary>
    public static class KeywordLockModuleService
    {
        /// <summary>
        /// Setting holding the order of the grid's columns ("header=index;...").
        /// </summary>
        public const string DisplayIndexSetting = "KeywordLockDisplayIndex";

        /// <summary>
        /// Setting holding the keywords the engine has run in this session (ids, comma-separated).
        /// </summary>
        public const string RunComKeywordSetting = "RunComKeyword";

        private static LockKeywordStatWindow statWindow;

        /// <summary>
        /// The rank-lock page's view model, once the page has been shown.
        /// </summary>
        public static KeywordLockViewModel ViewModel { get; set; }

        public static void OpenLockKeywordStatWindow()
        {
            if (ViewModel == null)
            {
                return;
            }
            if (statWindow == null)
            {
                statWindow = new LockKeywordStatWindow { DataContext = ViewModel };
                statWindow.Closed += (s, e) => statWindow = null;
            }
            statWindow.Show();
            statWindow.Activate();
        }

        public static void CloseLockKeywordStatWindow()
        {
            if (statWindow != null)
            {
                statWindow.Close();
            }
        }

        /// <summary>
        /// Saves the order the user gave the grid's columns.
        /// </summary>
        public static void SaveDisplayIndex()
        {
            if (ViewModel == null || ViewModel.DataGrid == null)
            {
                return;
            }
            string value = string.Join(";", ViewModel.DataGrid.Columns.Select(c => c.Header + "=" + c.DisplayIndex).ToArray());
            using (var business = new LockKeywordBusiness())
            {
                business.UpdateLockKeywordSetting(DisplayIndexSetting, value);
            }
        }

        /// <summary>
        /// Saves the keywords the engine has run (those with a lock log), so that the next start
        /// can skip them (setting IsRunLast).
        /// </summary>
        public static void SaveRunComKeyword()
        {
            if (ViewModel == null)
            {
                return;
            }
            string value = string.Join(",", ViewModel.KeywordLockList
                .Where(k => k.EntityLog != null && k.EntityLog.State != -1)
                .Select(k => k.Entity.SEKeywordID.ToString()).ToArray());
            using (var business = new LockKeywordBusiness())
            {
                business.UpdateLockKeywordSetting(RunComKeywordSetting, value);
            }
        }
    }
}
