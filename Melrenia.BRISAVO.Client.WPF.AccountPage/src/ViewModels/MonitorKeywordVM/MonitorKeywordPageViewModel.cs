/*
 * Page view model exported through MEF as NonShared, so each import gets its own instance, which
 * in turn builds and holds its own keyword list view model.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM
{
    /// <summary>
    /// 按关键词分类的Keyword领域的ViewModel类
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MonitorKeywordPageViewModel : ViewModelBase
    {
        private MonitorKeywordListViewModel _monitorKeywordListViewModel;

        public MonitorKeywordPageViewModel()
        {
            MonitorKeywordListViewModel = new MonitorKeywordListViewModel();
        }

        /// <summary>
        /// The setter raises no change notification, so replacing the list view model after binding
        /// would not reach a bound view.
        /// </summary>
        public MonitorKeywordListViewModel MonitorKeywordListViewModel
        {
            get { return _monitorKeywordListViewModel; }
            set { _monitorKeywordListViewModel = value; }
        }

    }
}
