/*
 * Exposes two commands that forward to an imported ModifyAccountViewModel: one to download the
 * account and one to download keyword quality. It also copies that child's IsChildBusy and
 * BusyChildText into this view model whenever the child reports a change to either. MEF creates a
 * separate instance for each import (NonShared) and sets the ModifyAccountViewModel property
 * import after construction. So the commands exist from the start, but they reach the child only
 * once that import has been set.
 */
using Microsoft.Practices.Prism.Commands;

using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountManageViewModel : DataErrorInfoBase
    {

        #region 属性
        ModifyAccountViewModel modifyAccountViewModel;
        /// <summary>
        /// Setting this subscribes to the child's PropertyChanged, so its busy state flows up here;
        /// a null value only clears the field and subscribes nothing.
        /// </summary>
        [Import]
        public ModifyAccountViewModel ModifyAccountViewModel 
        {
            get { return modifyAccountViewModel; }
            set 
            {
                modifyAccountViewModel = value;
                if (value != null) 
                {
                    modifyAccountViewModel.PropertyChanged += ModifyAccountViewModel_PropertyChanged;
                }
            }
        }
        DelegateCommand downloadCommand;
        public DelegateCommand DownloadCommand
        {
            get { return downloadCommand; }
            set
            {
                downloadCommand = value;
                RaisePropertyChanged("DownloadCommand");
            }
        }

        DelegateCommand downLoadKeywordQualityCommand;
        public DelegateCommand DownLoadKeywordQualityCommand
        {
            get { return downLoadKeywordQualityCommand; }
            set 
            {
                downLoadKeywordQualityCommand = value; 
            }
        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        [ImportingConstructor]
        public AccountManageViewModel()
        {
            // Both commands wrap methods that call into ModifyAccountViewModel at execution time,
            // so they can be built here while that property is still null.
            this.DownloadCommand = new DelegateCommand(downloadAccount);
            this.DownLoadKeywordQualityCommand = new DelegateCommand(DownLoadKeywordQuality);
        }

        /// <summary>
        /// Only the two busy-related property names are copied and every other change is ignored;
        /// the cast works because this handler is attached only in the ModifyAccountViewModel
        /// setter.
        /// </summary>
        void ModifyAccountViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ModifyAccountViewModel model = sender as ModifyAccountViewModel;
            if (e.PropertyName == "IsChildBusy")
            {
                this.IsChildBusy = model.IsChildBusy;
            }
            if (e.PropertyName == "BusyChildText")
            {
                this.BusyChildText = model.BusyChildText;
            }
        }

        /// <summary>
        /// 刷新的命令
        /// </summary>
        public void downloadAccount()
        {
            this.ModifyAccountViewModel.DownloadAccount();
        }

        public void DownLoadKeywordQuality() 
        {
            this.ModifyAccountViewModel.DownLoadKeywordQuality();
        }
    }
}
