/*
 * Drives a two-page window for adding keywords in bulk: page one collects input through
 * BatchInputContentViewModel, and page two checks the parsed keywords through
 * BatchVerifyDataViewModel. IsOne and IsTwo tell the view which page is visible, while
 * BtnUpIsEnabled, BtnDwIsEnabled and IsOk enable the Back, Next and OK buttons. Both child view
 * models are built in the constructor with a reference to this parent, and AccordingNode is
 * forwarded to the input page. Next parses the input into KeywordList and hands it to the verify
 * page, OK delegates the final step to the verify page, and Cancel sets CloseWindow so the view
 * can close.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// BatchOperationKeywordViewModel
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class BatchOperationKeywordViewModel : DataErrorInfoBase
    {
        #region Property

        /// <summary>
        /// AccordingNode
        /// </summary>
        private INode accordingNode;
        /// <summary>
        /// AccordingNode
        /// </summary>
        public INode AccordingNode
        {
            get { return accordingNode; }
            set
            {
                accordingNode = value;
                // Forwarding depends on BatchInputContentViewModel having been created in the
                // constructor; a child assigned later receives no node until AccordingNode is set
                // again.
                this.BatchInputContentViewModel.AccordingNode = value;
                RaisePropertyChanged("AccordingNode");
            }
        }

        /// <summary>
        /// 按钮"上一步"状态.
        /// </summary>
        private bool btnUpIsEnabled = false;
        /// <summary>
        /// 按钮"上一步"状态.
        /// </summary>
        public bool BtnUpIsEnabled
        {
            get
            {
                return btnUpIsEnabled;
            }
            set
            {
                btnUpIsEnabled = value;
                RaisePropertyChanged("BtnUpIsEnabled");
            }
        }

        /// <summary>
        /// 按钮"下一步"状态.
        /// </summary>
        private bool btnDwIsEnabled = false;
        /// <summary>
        /// 按钮"下一步"状态.
        /// </summary>
        public bool BtnDwIsEnabled
        {
            get
            {
                return btnDwIsEnabled;
            }
            set
            {
                btnDwIsEnabled = value;
                RaisePropertyChanged("BtnDwIsEnabled");
            }
        }

        /// <summary>
        /// 按钮"操作"状态.
        /// </summary>
        private bool isOk = false;
        /// <summary>
        /// 按钮"操作"状态.
        /// </summary>
        public bool IsOk
        {
            get
            {
                return isOk;
            }
            set
            {
                isOk = value;
                RaisePropertyChanged("IsOk");
            }
        }

        /// <summary>
        /// 第一页.
        /// </summary>
        private bool isOne = false;
        /// <summary>
        ///  第一页.
        /// </summary>
        public bool IsOne
        {
            get
            {
                return isOne;
            }
            set
            {
                isOne = value;
                RaisePropertyChanged("IsOne");
            }
        }

        /// <summary>
        /// 第二页.
        /// </summary>
        private bool isTwo = false;
        /// <summary>
        /// 第二页.
        /// </summary>
        public bool IsTwo
        {
            get
            {
                return isTwo;
            }
            set
            {
                isTwo = value;
                RaisePropertyChanged("IsTwo");
            }
        }

        private ObservableCollection<AdGroup> campaignData;
        /// <summary>
        /// CampaignData
        /// </summary>
        public ObservableCollection<AdGroup> CampaignData
        {
            get { return campaignData; }
            // The setter raises no PropertyChanged, so a binding does not pick up a replaced
            // collection on its own.
            set
            {
                campaignData = value;
            }
        }

        private AdGroup adGroup = new AdGroup();
        public AdGroup AdGroup
        {
            get
            {
                return adGroup;
            }
            set
            {
                adGroup = value;
                RaisePropertyChanged("AdGroup");
            }
        }

        private DelegateCommand btnNextClickCommand;
        public DelegateCommand BtnNextClickCommand
        {
            get
            {
                return btnNextClickCommand;
            }
            set
            {
                btnNextClickCommand = value;
                RaisePropertyChanged("BtnNextClickCommand");
            }
        }

        private DelegateCommand okClickCommand;

        public DelegateCommand OKClickCommand
        {
            get
            {
                return okClickCommand;
            }
            set
            {
                okClickCommand = value;
                RaisePropertyChanged("OKClickCommand");
            }
        }

        private DelegateCommand btnUpClickCommand;

        public DelegateCommand BtnUpClickCommand
        {
            get
            {
                return btnUpClickCommand;
            }
            set
            {
                btnUpClickCommand = value;
                RaisePropertyChanged("BtnUpClickCommand");
            }
        }

        /// <summary>
        /// BatchVerifyDataViewModel
        /// </summary>
        private BatchVerifyDataViewModel batchVerifyDataViewModel;

        /// <summary>
        /// BatchVerifyDataViewModel
        /// </summary>
        public BatchVerifyDataViewModel BatchVerifyDataViewModel
        {
            get
            {
                return batchVerifyDataViewModel;
            }
            set
            {
                batchVerifyDataViewModel = value;
                RaisePropertyChanged("BatchVerifyDataViewModel");
            }
        }

        /// <summary>
        /// BatchInputContentViewModel
        /// </summary>
        private BatchInputContentViewModel batchInputContentViewModel;

        /// <summary>
        /// BatchInputContentViewModel
        /// </summary>
        public BatchInputContentViewModel BatchInputContentViewModel
        {
            get
            {
                return batchInputContentViewModel;
            }
            set
            {
                batchInputContentViewModel = value;
                RaisePropertyChanged("BatchInputContentViewModel");
            }
        }

        private bool result;
        /// <summary>
        /// 成功
        /// </summary>
        public bool Result
        {
            get { return result; }
            set
            {
                result = value;
                RaisePropertyChanged("Result");
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        private ObservableCollection<Keyword> keyword_List;
        /// <summary>
        /// 列表
        /// </summary>
        public ObservableCollection<Keyword> KeywordList
        {
            get { return keyword_List; }
            set
            {
                keyword_List = value;
                RaisePropertyChanged("KeywordList");
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// MEF creates the window model through this parameterless constructor, and NonShared gives
        /// each import a fresh wizard. The initial state shows page one with Back and OK disabled;
        /// BtnDwIsEnabled keeps its false field default.
        /// </summary>
        [ImportingConstructor]
        public BatchOperationKeywordViewModel()
        {
            this.IsOne = true;
            this.IsTwo = false;
            this.IsOk = false;
            this.BtnUpIsEnabled = false;
            BtnUpClickCommand = new DelegateCommand(upClick);
            BtnNextClickCommand = new DelegateCommand(nextClick);
            WindowsCancelCommand = new DelegateCommand(cancelClick);
            OKClickCommand = new DelegateCommand(OkClick);

            // The children are created after the commands and receive this instance so they can
            // reach the parent. AccordingNode must not be set before this line runs, because its
            // setter writes into BatchInputContentViewModel.
            this.BatchInputContentViewModel = new BatchInputContentViewModel(this);
            this.BatchVerifyDataViewModel = new BatchVerifyDataViewModel(this);
        }
        #endregion

        #region ButtonClick
        /// <summary>
        /// Back returns to page one: Next becomes available again, while Back and OK are disabled.
        /// KeywordList and the verify page are left as they were, and the next Next call rebuilds
        /// them.
        /// </summary>
        private void upClick()
        {
            this.IsOne = true;
            this.IsTwo = false;
            this.IsOk = false;
            this.BtnUpIsEnabled = false;
            this.BtnDwIsEnabled = true;
        }

        private void nextClick()
        {
            // When the input page works with a chosen campaign, a campaign node and then an ad
            // group node must both be selected before any keywords are read. Only the first
            // missing one is reported, and nothing else happens.
            if (this.BatchInputContentViewModel.IsSelectCampaign == true)
            {
                if (this.BatchInputContentViewModel.SelectedCampaignNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择计划.");
                }
                else if (this.BatchInputContentViewModel.SelectedAdgroupNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择推广组.");
                }
                else
                {
                    KeywordList = new ObservableCollection<Keyword>();
                    // The list returned by the input page replaces the empty one just created. A
                    // null result and an empty result are handled the same way, as no keywords
                    // entered.
                    KeywordList = this.BatchInputContentViewModel.InputKeyword("");
                    if (KeywordList != null && KeywordList.Count != 0)
                    {
                        this.BatchVerifyDataViewModel.Init(KeywordList);
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show("关键词为空,请重新输入.");
                    }
                }
            }
            else
            {
                // Without campaign selection the keywords are read straight away. Only a non-empty
                // list moves the window to page two, which enables Back and OK and disables Next.
                KeywordList = new ObservableCollection<Keyword>();
                KeywordList = this.BatchInputContentViewModel.InputKeyword("");
                if (KeywordList != null && KeywordList.Count != 0)
                {
                    this.BatchVerifyDataViewModel.Init(KeywordList);
                    this.IsOne = false;
                    this.IsTwo = true;
                    this.IsOk = true;
                    this.BtnUpIsEnabled = true;
                    this.BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("关键词为空,请重新输入.");
                }
            }
        }

        private void OkClick()
        {
            // OK acts only while page two is showing, and IsTwo is set only after Init has given
            // the verify page a keyword list.
            if (!this.IsTwo)
            {
                MessageBoxInDispatcher.Show("请选择下一步,进行数据校对.");
                return;
            }
            // Committing the verified keywords is left entirely to BatchVerifyDataViewModel.
            this.BatchVerifyDataViewModel.OkClick();
        }
        #endregion

        #region Window

        /// <summary>
        /// Window Close notify UI
        /// </summary>
        public bool? CloseWindow {
            // The view watches this nullable flag; within this class only cancelClick sets it, to
            // true.
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }
        /// <summary>
        /// Window cancel command.
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get { return windowsCancelCommand; }
            set
            {
                windowsCancelCommand = value;
                this.RaisePropertyChanged("WindowsCancelCommand");
            }
        }

        /// <summary>
        /// Cancel the window form.
        /// </summary>
        private void cancelClick()
        {
            // Confirmed is cleared before CloseWindow is raised, so it already reads false when
            // the view reacts to the close request.
            this.Confirmed = false;
            CloseWindow = true;
        }
        private bool? closeWindow;
        private DelegateCommand windowsCancelCommand;
        #endregion
    }
}
