/*
 * Drives a two-step batch keyword dialog. Step one collects input through a child
 * BatchInputContentViewModel, and step two shows the parsed keywords in a child
 * BatchVerifyDataViewModel. The constructor builds both children and passes this instance to each,
 * and AccordingNode is forwarded to the input child. Next parses the input into KeywordList and
 * gives it to the verify child, Up returns to step one, and OK is refused until step two is active
 * and then hands off to the verify child. IsOne, IsTwo, IsOk and the two button flags are changed
 * together on each step change.
 */
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Service;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NCampaignVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// Exported to MEF as non-shared, so each import gets a new instance with its own step state
    /// and child view models.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BatchOperationKeywordViewModel : DataErrorInfoBase
    {
        private BatchInputContentViewModel _batchInputContentViewModel;
        public BatchInputContentViewModel BatchInputContentViewModel
        {
            get { return _batchInputContentViewModel; }
            set { _batchInputContentViewModel = value; RaisePropertyChanged("BatchInputContentViewModel"); }
        }

        private BatchVerifyDataViewModel _batchVerifyDataViewModel;
        public BatchVerifyDataViewModel BatchVerifyDataViewModel
        {
            get { return _batchVerifyDataViewModel; }
            set { _batchVerifyDataViewModel = value; RaisePropertyChanged("BatchVerifyDataViewModel"); }
        }
        private INode _accordingNode;

        /// <summary>
        /// The setter also writes the node into BatchInputContentViewModel, so it needs that child
        /// to be non-null, which holds once the constructor has run.
        /// </summary>
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set { _accordingNode = value;
            this.BatchInputContentViewModel.AccordingNode = value;
            RaisePropertyChanged("AccordingNode"); 
            }
        }

        /// <summary>
        /// True only while step two is shown; Next sets it together with IsTwo, and Up clears it.
        /// </summary>
        private bool _isOk;

        public bool IsOk
        {
            get { return _isOk; }
            set { _isOk = value; RaisePropertyChanged("IsOk"); }
        }

        /// <summary>
        /// IsOne and IsTwo mark the active step; the constructor, Up and Next always set them as
        /// opposites.
        /// </summary>
        private bool _isOne;
        public bool IsOne
        {
            get { return _isOne; }
            set { _isOne = value; RaisePropertyChanged("IsOne"); }
        }

        private bool _isTwo;
        public bool IsTwo
        {
            get { return _isTwo; }
            set { _isTwo = value; RaisePropertyChanged("IsTwo"); }
        }





        #region 添加Keyword的信息
        public ObservableCollection<Melrenia.BRISAVO.Client.DataModels.AdGroup> CampaignData { get; set; }

        Melrenia.BRISAVO.Client.DataModels.AdGroup _AdGroup = new Melrenia.BRISAVO.Client.DataModels.AdGroup();

        public Melrenia.BRISAVO.Client.DataModels.AdGroup AdGroup
        {
            get { return _AdGroup; }
            set { _AdGroup = value; RaisePropertyChanged("AdGroup"); }
        }
        #endregion


        private DelegateCommand _btnUpClickCommand;
        private DelegateCommand _btnNextClickCommand;
        private DelegateCommand _oKClickCommand;

        /// <summary>
        /// Starts on step one with Up disabled. BtnDwIsEnabled is not set here and keeps its
        /// default false until Up or Next assigns it. The commands are created before the child
        /// view models exist.
        /// </summary>
        [ImportingConstructor]
        public BatchOperationKeywordViewModel()
        {
            this.IsOne = true;
            this.IsTwo = false;
            IsOk = false;
            this.BtnUpIsEnabled = false;
            this.BtnUpClickCommand = new DelegateCommand(() => this.BtnUpClick());
            this.BtnNextClickCommand = new DelegateCommand(() => this.BtnNextClick());
            this.WindowsCancelCommand = new DelegateCommand(() => this.WindowsCancel());
            this.OKClickCommand = new DelegateCommand(() => this.OkClick());
            BatchInputContentViewModel = new BatchInputContentViewModel(this);
            BatchVerifyDataViewModel = new BatchVerifyDataViewModel(this);

        }

        private bool _btnUpIsEnabled;
        public bool BtnUpIsEnabled
        {
            get { return _btnUpIsEnabled; }
            set { _btnUpIsEnabled = value; RaisePropertyChanged("BtnUpIsEnabled"); }
        }

        /// <summary>
        /// Up sets it to true and Next sets it to false on reaching step two.
        /// </summary>
        private bool _btnDwIsEnabled;
        public bool BtnDwIsEnabled
        {
            get { return _btnDwIsEnabled; }
            set { _btnDwIsEnabled = value; RaisePropertyChanged("BtnDwIsEnabled"); }
        }

        /// <summary>
        /// Returns to step one without clearing KeywordList or the verify child's data; the next
        /// Next replaces both from the input again.
        /// </summary>
        private void BtnUpClick()
        {
            IsOne = true;
            IsTwo = false;
            IsOk = false;
            this.BtnUpIsEnabled = false;
            this.BtnDwIsEnabled = true;
       
        }

        /// <summary>
        /// 获取或设置 BtnNextClickCommand
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand BtnNextClickCommand
        {
            get { return this._btnNextClickCommand; }
            set { this._btnNextClickCommand = value; RaisePropertyChanged("BtnNextClickCommand"); }
        }
        /// <summary>
        /// Parses the input and passes any non-empty result to the verify child. When
        /// IsSelectCampaign is true, a campaign and then an ad group must be selected, and each
        /// missing one shows a message and stops. A null or empty parse result shows a message and
        /// leaves the dialog on step one.
        /// </summary>
        private void BtnNextClick()
        {
            if (this.BatchInputContentViewModel.IsSelectCampaign == true)
            {
                if (this.BatchInputContentViewModel.SelectedCampaignNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择推广计划！");
                    return;
                }
                if (this.BatchInputContentViewModel.SelectedAdgroupNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择推广单元！");
                    return;
                }
                KeywordList = new ObservableCollection<Keyword>();

                // InputKeyword is called with an empty string, and its return value replaces the
                // empty collection created on the line before.
                KeywordList = this.BatchInputContentViewModel.InputKeyword("");
                if (KeywordList != null && KeywordList.Count != 0)
                {
                    // In this branch only the verify child is initialised here; the step flags and
                    // button states are left as they were.
                    this.BatchVerifyDataViewModel.Init(KeywordList);
                }
                else
                {
                    MessageBoxInDispatcher.Show("没有可以添加的数据！");
                    return;
                }
            }
            else
            {
                KeywordList = new ObservableCollection<Keyword>();
                // Same parse as the other branch, but with no campaign or ad group check before
                // it.
                KeywordList = this.BatchInputContentViewModel.InputKeyword("");
                if (KeywordList != null && KeywordList.Count != 0)
                {
                    this.BatchVerifyDataViewModel.Init(KeywordList);
                    // Moves to step two: Up enabled, down disabled, OK allowed.
                    IsOne = false;
                    IsTwo = true;
                    IsOk = true;
                    this.BtnUpIsEnabled = true;
                    this.BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("没有可以添加的数据！");
                    return;
                }
            }
        }


        private Microsoft.Practices.Prism.Commands.DelegateCommand _windowsCancelCommand;
        /// <summary>
        /// Confirmed is cleared before CloseWindow is raised, so a listener reacting to CloseWindow
        /// already reads the cancelled result.
        /// </summary>
        private void WindowsCancel()
        {
            Confirmed = false;
            this.CloseWindow = true;
        }
        /// <summary>
        /// Refused with a message unless step two is active. The actual saving is done by
        /// BatchVerifyDataViewModel.OkClick.
        /// </summary>
        private void OkClick()
        {
            if (IsTwo==false)
            {
                MessageBoxInDispatcher.Show("目前无法单击完成！");
                return;
            }
            this.BatchVerifyDataViewModel.OkClick(); 
        }
        /// <summary>
        /// 获取或设置 OKClickCommand
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand OKClickCommand
        {
            get { return this._oKClickCommand; }
            set { this._oKClickCommand = value; RaisePropertyChanged("OKClickCommand"); }
        }

        /// <summary>
        /// 获取或设置 BtnUpClickCommand
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand BtnUpClickCommand
        {
            get { return this._btnUpClickCommand; }
            set { this._btnUpClickCommand = value; RaisePropertyChanged("BtnUpClickCommand"); }
        }

        #region 解析数据
        private bool _result;
        public bool Result
        {
            get { return _result; }
            set { _result = value; RaisePropertyChanged("Result"); }
        }

        private ObservableCollection<Keyword> _keywordList;
        /// <summary>
        /// 关键词数据
        /// </summary>
        public ObservableCollection<Keyword> KeywordList
        {
            get { return _keywordList; }
            set { _keywordList = value; RaisePropertyChanged("KeywordList"); }
        }
        #endregion


        #region
        /// <summary>
        /// Stays null until Cancel sets it to true.
        /// </summary>
        bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get { return this._closeWindow; }
            set { _closeWindow = value; RaisePropertyChanged("CloseWindow"); }
        }

        /// <summary>
        /// 获取或设置 WindowsCancelCommand
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get { return this._windowsCancelCommand; }
            set { _windowsCancelCommand = value; RaisePropertyChanged("WindowsCancelCommand"); }
        }
        #endregion
    }
}
