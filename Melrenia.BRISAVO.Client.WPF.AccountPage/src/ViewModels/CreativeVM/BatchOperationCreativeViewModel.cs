/*
 * Runs a two-step wizard for entering creatives in bulk. In step one, a BatchInputContentViewModel
 * collects the input. In step two, a BatchVerifyDataViewModel shows the parsed creatives, and the
 * finish command hands control to it. IsOne, IsTwo and IsOk, together with the two button-enabled
 * flags, record which step is showing: BtnNext moves forward only when the input yields a
 * non-empty creative list, and BtnUp goes back to step one. Both child view models get this
 * instance when they are built, and AccordingNode is passed on to the input model. Cancle clears
 * Confirmed and sets CloseWindow so a bound view can react.
 */
using System;
using BRISAVOCommon = Melrenia.BRISAVO.Client.WPF.Common;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// The NonShared creation policy makes MEF build a new instance for each import, so every batch
    /// dialog starts with its own step flags and lists.
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class BatchOperationCreativeViewModel : DataErrorInfoBase
    {
        #region 声明方法
        /// <summary>
        /// This stays null from construction until Cancle sets it to true; nothing in this class
        /// sets it to false.
        /// </summary>
        Nullable<bool> _closeWindow;
        public Nullable<bool> CloseWindow
        {
            get
            {
                return _closeWindow;
            }
            set
            {
                _closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }
        /// <summary>
        /// 取消按纽
        /// </summary>
        public ICommand CancleCommand { get; set; }
        /// <summary>
        /// 取消按纽点击后
        /// </summary>
        public void Cancle()
        {
            // Confirmed is cleared before CloseWindow changes, so any handler that reacts to the
            // CloseWindow notification already sees the cancelled result.
            this.Confirmed = false;
            CloseWindow = true;
        }

        public BatchOperationCreativeViewModel()
        {
            _closeWindow = null;
            this.Creative = new Creative();
            // The dialog starts on step one: IsOne is true, IsTwo and IsOk are false, the back
            // button is disabled and the next button is enabled. These are the same values BtnUp
            // restores.
            IsOne = true;
            IsTwo = false;
            IsOk = false;
            BtnUpIsEnabled = false;
            BtnDwIsEnabled = true;
            BtnUpClickCommand = new DelegateCommand(BtnUp);
            BtnNextClickCommand = new DelegateCommand(BtnNext);
            OKClickCommand = new DelegateCommand(OKClick);
            CancleCommand = new DelegateCommand(Cancle);
            // Both child models are created after the commands and step flags are set, and each is
            // given this instance as its parent.
            this.BatchVerifyDataViewModel = new BatchVerifyDataViewModel(this);
            this.BatchInputContentViewModel = new BatchInputContentViewModel(this);
        }
        bool _btnUpIsEnabled;
        public bool BtnUpIsEnabled
        {
            get
            {
                return _btnUpIsEnabled;
            }
            set
            {
                _btnUpIsEnabled = value;
                this.RaisePropertyChanged("BtnUpIsEnabled");
            }
        }
        bool _btnDwIsEnabled;
        public bool BtnDwIsEnabled
        {
            get
            {
                return _btnDwIsEnabled;
            }
            set
            {
                _btnDwIsEnabled = value;
                this.RaisePropertyChanged("BtnDwIsEnabled");
            }
        }
        /// <summary>
        /// IsOk becomes true only when BtnNext reaches step two. OKClick also checks IsTwo, so
        /// finishing is refused on step one even if this flag is ignored.
        /// </summary>
        bool _isOk;
        /// <summary>
        /// btnok是否显示
        /// </summary>
        public bool IsOk
        {
            get
            {
                return _isOk;
            }
            set
            {
                _isOk = value;
                this.RaisePropertyChanged("IsOk");
            }
        }
        bool _isOne;
        public bool IsOne
        {
            get
            {
                return _isOne;
            }
            set
            {
                _isOne = value;
                this.RaisePropertyChanged("IsOne");
            }
        }
        bool _isTwo;
        public bool IsTwo
        {
            get
            {
                return _isTwo;
            }
            set
            {
                _isTwo = value;
                this.RaisePropertyChanged("IsTwo");
            }
        }
        private ObservableCollection<Creative> _CreativeData;
        /// <summary>
        ///每步产生的创意列表datagrid
        /// </summary>
        public ObservableCollection<Creative> CreativeData
        {
            get { return _CreativeData; }
            set
            {
                _CreativeData = value;
            }
        }
        /// <summary>
        /// 创意model
        /// </summary>
        private Creative m_Creative;
        public Creative Creative
        {
            get { return m_Creative; }
            set
            {
                m_Creative = value;
                this.RaisePropertyChanged("Creative");
            }
        }

        DelegateCommand _btnNextClickCommand;
        /// <summary>
        ///下一步按纽
        /// </summary>
        public DelegateCommand BtnNextClickCommand
        {
            get { return _btnNextClickCommand; }
            set
            {
                _btnNextClickCommand = value;
                this.RaisePropertyChanged("BtnNextClickCommand");
            }
        }
        DelegateCommand _OKClickCommand;
        /// <summary>
        ///创意完成按纽
        /// </summary>
        public DelegateCommand OKClickCommand
        {
            get { return _OKClickCommand; }
            set
            {
                _OKClickCommand = value;
                this.RaisePropertyChanged("OKClickCommand");
            }
        }
        DelegateCommand _btnUpClickCommand;
        /// <summary>
        ///btnup按纽
        /// </summary>
        public DelegateCommand BtnUpClickCommand
        {
            get { return _btnUpClickCommand; }
            set
            {
                _btnUpClickCommand = value;
                this.RaisePropertyChanged("BtnUpClickCommand");
            }
        }
        BatchInputContentViewModel _BatchInputContentViewModel;
        /// <summary>
        ///输入创意信息类
        /// </summary>
        public BatchInputContentViewModel BatchInputContentViewModel
        {
            get { return _BatchInputContentViewModel; }
            set
            {
                _BatchInputContentViewModel = value;
                this.RaisePropertyChanged("BatchInputContentViewModel");
            }
        }
        BatchVerifyDataViewModel _BatchVerifyDataViewModel;
        /// <summary>
        ///验证创意信息类
        /// </summary>
        public BatchVerifyDataViewModel BatchVerifyDataViewModel
        {
            get { return _BatchVerifyDataViewModel; }
            set
            {
                _BatchVerifyDataViewModel = value;
                this.RaisePropertyChanged("BatchVerifyDataViewModel");
            }
        }
        /// <summary>
        /// 创意列表
        /// </summary>
        ObservableCollection<Creative> _creativeList;
        /// <summary>
        /// Each BtnNext call replaces this list with whatever InputCreative returns, and that
        /// result may be null or empty.
        /// </summary>
        public ObservableCollection<Creative> CreativeList
        {
            get
            {
                return _creativeList;
            }
            set
            {
                _creativeList = value;
                this.RaisePropertyChanged("CreativeList");
            }
        }
        INode _accordingNode;
        public INode AccordingNode
        {
            get
            {
                return _accordingNode;
            }
            set
            {
                _accordingNode = value;
                // The node is passed on to the input model, which the constructor always creates,
                // so this dereference has a child to reach; the getter returns the copy stored
                // here.
                BatchInputContentViewModel.AccordingNode = value;
            }
        }
        /// <summary>
        /// 按纽事件
        /// </summary>
        void BtnUp()
        {
            // This restores the step-one flags but does not clear CreativeList, so the earlier
            // list remains until the next BtnNext replaces it.
            IsOne = true;
            IsTwo = false;
            IsOk = false;
            BtnUpIsEnabled = false;
            BtnDwIsEnabled = true;
        }
        /// <summary>
        /// 按纽事件
        /// </summary>
        void BtnNext()
        {
            // When IsSelectCampaign is set, both a campaign node and an adgroup node must be
            // selected. The first one missing shows a prompt and returns without changing the
            // step.
            if (BatchInputContentViewModel.IsSelectCampaign)
            {
                if (BatchInputContentViewModel.SelectedCampaignNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择账户信息！");
                    return;
                }
                if (BatchInputContentViewModel.SelectedAdgroupNode == null)
                {
                    MessageBoxInDispatcher.Show("请选择投放计划！");
                    return;
                }
                CreativeList = new ObservableCollection<Creative>();
                CreativeList = BatchInputContentViewModel.InputCreative("");
                // For example, if InputCreative returns three creatives, the check passes, Init
                // receives all three, and the flags switch to step two: IsTwo and IsOk become
                // true, the back button is enabled and the next button is disabled. A null or
                // zero-count result keeps step one and asks the user to enter creative information
                // first.
                if (CreativeList != null && CreativeList.Count != 0)
                {
                    BatchVerifyDataViewModel.Init(CreativeList);
                    IsOne = false;
                    IsTwo = true;
                    IsOk = true;
                    BtnUpIsEnabled = true;
                    BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("请先输入创意信息！");
                }
            }
            else
            {
                // This is the same parse, check and advance sequence as the campaign branch, but
                // without the selection checks.
                CreativeList = new ObservableCollection<Creative>();
                CreativeList = BatchInputContentViewModel.InputCreative("");
                if (CreativeList != null && CreativeList.Count != 0)
                {
                    BatchVerifyDataViewModel.Init(CreativeList);
                    IsOne = false;
                    IsTwo = true;
                    IsOk = true;
                    BtnUpIsEnabled = true;
                    BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("请先输入创意信息！");
                }
            }
        }
        /// <summary>
        /// 按纽成功事件
        /// </summary>
        void OKClick()
        {
            // This blocks finishing from step one, for example if the OK command runs before
            // BtnNext succeeds, and prompts the user to complete the previous step.
            if (!IsTwo)
            {
                MessageBoxInDispatcher.Show("请完成上一步操作！");
                return;
            }
            // Completion is passed entirely to the verify model, which receives this instance.
            // This method sets no step flags and does not touch CloseWindow itself.
            BatchVerifyDataViewModel.OkClick(this);
        }

        #endregion
    }
}
