/*
 * Runs a two-page dialog for adding creatives in bulk. Page one gathers input through
 * BatchInputContentViewModel, and page two shows the parsed creatives in BatchVerifyDataViewModel;
 * the constructor creates both child models and passes them this instance. The constructor,
 * BtnUpClick and a successful BtnNextClick each set IsOne, IsTwo, IsOk and both button flags
 * together, and the view binds page and button state to these. Next moves forward only when
 * InputCreative returns a non-empty list. The finish command goes to the verify model only on page
 * two, and Cancle closes the dialog through CloseWindow.
 */
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows;
 using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Collections.ObjectModel;
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// NonShared gives each import a new instance, so every dialog starts on page one with its own
    /// child models and lists.
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class BatchOperationCreativeViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// 对话框的取消按钮
        /// </summary>
        private ICommand _cancleCommand;
        /// <summary>
        /// 对话框的取消按钮
        /// </summary>
        public ICommand CancleCommand
        {
            get { return _cancleCommand; }
            set { _cancleCommand = value; }
        }

        /// <summary>
        /// Starts as null. Cancle sets it to true and raises the change notification, which the
        /// bound view can use to close the dialog.
        /// </summary>
        private bool? _closeWindow = default(bool?);

        public bool? CloseWindow
        {
            get
            {
                return _closeWindow;
            }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public void Cancle()
        {
            // Confirmed is cleared before CloseWindow is raised, so a handler reacting to the
            // close already reads false.
            this.Confirmed = false;
            CloseWindow = true;
        }
        private bool _isOne;
        private bool _isTwo;
        private bool _btnUpIsEnabled;
        private bool _btnDwIsEnabled;
        private Creative _creative = new Creative();

        /// <summary>
        /// Puts the dialog on page one: Previous is disabled, Next is enabled and the finish flag
        /// is off. The child models are created last and are given this instance.
        /// </summary>
        public BatchOperationCreativeViewModel()
        {
            IsOne = true;
            IsTwo = false;
            IsOk = false;
            BtnUpIsEnabled = false;
            BtnDwIsEnabled = true;
            BtnUpClickCommand = new DelegateCommand(BtnUpClick);
            BtnNextClickCommand = new DelegateCommand(BtnNextClick);
            OKClickCommand = new DelegateCommand(OkClick);
            CancleCommand = new DelegateCommand(Cancle);
            this.BatchVerifyDataViewModel = new BatchVerifyDataViewModel(this);
            this.BatchInputContentViewModel = new BatchInputContentViewModel(this);
        }


        public bool BtnUpIsEnabled
        {
            get { return _btnUpIsEnabled; }
            set { _btnUpIsEnabled = value; RaisePropertyChanged("BtnUpIsEnabled"); }
        }
        public bool BtnDwIsEnabled
        {
            get { return _btnDwIsEnabled; }
            set { _btnDwIsEnabled = value; RaisePropertyChanged("BtnDwIsEnabled"); }
        }
        private bool _isOk;
        public bool IsOk
        {
            get { return _isOk; }
            set { _isOk = value; RaisePropertyChanged("IsOk"); }
        }
        public bool IsOne
        {
            get
            {
                return _isOne;
            }
            set
            {
                _isOne = value;
                RaisePropertyChanged("IsOne");
            }
        }

        public bool IsTwo
        {
            get
            {
                return _isTwo;
            }
            set
            {
                _isTwo = value;
                RaisePropertyChanged("IsTwo");
            }
        }


        public ObservableCollection<Creative> CreativeData
        {
            get;
            set;
        }


        /// <summary>
        /// 对话框“下一步”按钮
        /// </summary>
        private DelegateCommand _btnNextClickCommand;


        public Creative Creative
        {
            get
            {
                return _creative;
          
            }
            set
            {
                _creative = value;
                RaisePropertyChanged("Creative");
            }
        }

        /// <summary>
        /// 对话框“下一步”按钮
        /// </summary>
        public DelegateCommand BtnNextClickCommand
        {
            get { return _btnNextClickCommand; }
            set { _btnNextClickCommand = value; RaisePropertyChanged("BtnNextClickCommand"); }
        }

        /// <summary>
        /// 对话框“完成”按钮
        /// </summary>
        private DelegateCommand _oKClickCommand;
        /// <summary>
        /// 对话框“完成”按钮
        /// </summary>
        public DelegateCommand OKClickCommand
        {
            get { return _oKClickCommand; }
            set { _oKClickCommand = value; RaisePropertyChanged("OKClickCommand"); }
        }

        /// <summary>
        /// “上一步”按钮
        /// </summary>
        private DelegateCommand _btnUpClickCommand;

        /// <summary>
        /// “上一步”按钮
        /// </summary>
        public DelegateCommand BtnUpClickCommand
        {
            get { return _btnUpClickCommand; }
            set { _btnUpClickCommand = value; RaisePropertyChanged("BtnUpClickCommand"); }
        }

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

        private ObservableCollection<Creative> _creativeList;

        public ObservableCollection<Creative> CreativeList
        {
            get { return _creativeList; }
            set { _creativeList = value; RaisePropertyChanged("CreativeList"); }
        }

        private INode _accordingNode;
        public INode AccordingNode
        {
            get
            {
                return _accordingNode;
            }
            // The setter passes the node on to the input model, which the constructor has already
            // created, so this works for any assignment after construction. It raises no change
            // notification of its own.
            set
            {
                _accordingNode = value;
                _batchInputContentViewModel.AccordingNode = value;
            }
        }


        /// <summary>
        /// 按钮“上一步”事件
        /// </summary>
        private void BtnUpClick()
        {
            // Returns to page one by restoring the constructor's flag values. CreativeList and the
            // verify model keep what the last successful Next loaded until another Next replaces
            // it.
            IsOne = true;
            IsTwo = false;
            IsOk = false;
            BtnUpIsEnabled = false;
            BtnDwIsEnabled = true;

        }

        /// <summary>
        /// 按钮“下一步”事件
        /// </summary>
        private void BtnNextClick()
        {
            // With campaign selection on, a campaign must be chosen and then an ad group. The
            // first missing choice shows its message, and the click ends before InputCreative is
            // called.
            if (this.BatchInputContentViewModel.IsSelectCampaign)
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
                CreativeList = new ObservableCollection<Creative>();
                // InputCreative("") supplies the list. If it returns null or an empty list, the
                // "no data" message appears, CreativeList keeps that result, and no page flag
                // changes, so the dialog stays on page one.
                CreativeList = this.BatchInputContentViewModel.InputCreative("");
                if (CreativeList!=null&&CreativeList.Count!=0)
                {
                    // Init receives the loaded list before the flags flip, so page two already has
                    // its data when IsTwo turns on.
                    this.BatchVerifyDataViewModel.Init(CreativeList);
                    IsOne = false;
                    IsTwo = true;
                    IsOk=true;
                    BtnUpIsEnabled = true;
                    BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("没有可以添加的数据！");
                } 
            }
            else
            {
                // Without campaign selection no node checks run; the load and the page switch work
                // the same way as in the branch above.
                CreativeList = new ObservableCollection<Creative>();
                CreativeList = this.BatchInputContentViewModel.InputCreative("");
                if (CreativeList != null && CreativeList.Count != 0)
                {
                    this.BatchVerifyDataViewModel.Init(CreativeList);
                    IsOne = false;
                    IsTwo = true;
                    IsOk = true;
                    BtnUpIsEnabled = true;
                    BtnDwIsEnabled = false;
                }
                else
                {
                    MessageBoxInDispatcher.Show("没有可以添加的数据！");
                } 
            }
           
        }

        /// <summary>
        /// 按钮“确定”事件
        /// </summary>
        private void OkClick()
        {
            //假如在页面一
            if (!IsTwo)
            {
                // IsTwo is false on page one, so the finish command is refused there with a
                // message and nothing else happens.
                MessageBoxInDispatcher.Show("目前无法单击完成！");
                return;
            }
            else
            {
                // The verify model receives this dialog model and carries out the finish. This
                // class changes no flags and does not touch CloseWindow on this path.
                this.BatchVerifyDataViewModel.OkClick(this);
            }
        }
    }
}
