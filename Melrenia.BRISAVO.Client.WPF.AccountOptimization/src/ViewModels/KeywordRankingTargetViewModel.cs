/*
 * Exported MEF part that adds nothing to WarnKPIListViewModelBase. It can be imported under its
 * own type while reusing all of the base's count, paging and warning-loading behaviour.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    [Export]
    public class KeywordRankingTargetViewModel : WarnKPIListViewModelBase
    {
        public KeywordRankingTargetViewModel()
        { }
    }
}
