/*
 * Runs a two-step dialog for adding ad groups in bulk. Step one collects input through
 * BatchInputContentViewModel and step two checks it through BatchVerifyDataViewModel. Both child
 * view models are built in the constructor and given this instance. Next reads the ad groups from
 * the input model, passes them to the verify model's Init and moves to step two. Up moves back, OK
 * hands insertion to the verify model, and Cancle closes with Confirmed false. The IsOne and IsTwo
 * setters also set the enabled state of the Up, Next and OK buttons.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    public class BatchOperationAdGroupViewModel : DataErrorInfoBase
    {
        private BatchInputContentViewModel _batchInputContentViewModel;

        private BatchVerifyDataViewModel _batchVerifyDataViewModel;
        /// <summary>
        /// Stays null until Cancle sets it to true; every change raises a notification for the
        /// bound view.
        /// </summary>
        private bool? _closeWindow = null;
        private bool _isOne;
        private bool _isTwo;
        private bool _btnUpIsEnabled;
        private bool _btnDwIsEnabled;
        private bool _isOk;
        private INode _accordingNode;
        private ICommand _cancleCommand;
        private ICommand _confirmCommand;
        private ICommand _btnNextClickCommand;
        private ICommand _btnUpClickCommand;
        /// <summary>
        /// The children are created before anything else because the AccordingNode setter writes
        /// straight into the input model and would fail on a null one.
        /// </summary>
        public BatchOperationAdGroupViewModel()
        {
            BatchInputContentViewModel = new BatchInputContentViewModel(this);
            BatchVerifyDataViewModel = new BatchVerifyDataViewModel(this);

            CancleCommand = new DelegateCommand(Cancle);
            ConfirmCommand = new DelegateCommand(OK);
            BtnNextClickCommand = new DelegateCommand(Next);
            BtnUpClickCommand = new DelegateCommand(Up);

            // Setting IsOne last puts the dialog in its step-one state: Next enabled, Up disabled
            // and OK disabled.
            IsOne = true;
        }

        /// <summary>
        /// 批量输入视图Model
        /// </summary>
        public BatchInputContentViewModel BatchInputContentViewModel
        {
            get { return _batchInputContentViewModel; }
            set
            {
                _batchInputContentViewModel = value;
                RaisePropertyChanged("BatchInputContentViewModel");
            }
        }

        /// <summary>
        /// 批量验证视图Model
        /// </summary>
        public BatchVerifyDataViewModel BatchVerifyDataViewModel
        {
            get { return _batchVerifyDataViewModel; }
            set
            {
                _batchVerifyDataViewModel = value;
                RaisePropertyChanged("BatchVerifyDataViewModel");
            }
        }

        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 上一步按钮是否可用
        /// </summary>
        public bool BtnUpIsEnabled
        {
            get { return _btnUpIsEnabled; }
            set
            {
                _btnUpIsEnabled = value;
                RaisePropertyChanged("BtnUpIsEnabled");
            }
        }

        /// <summary>
        /// 下一步按钮是否可用
        /// </summary>
        public bool BtnDwIsEnabled
        {
            get { return _btnDwIsEnabled; }
            set
            {
                _btnDwIsEnabled = value;
                RaisePropertyChanged("BtnDwIsEnabled");
            }
        }

        /// <summary>
        /// 确定按钮是否可用
        /// </summary>
        public bool IsOk
        {
            get { return _isOk; }
            set
            {
                _isOk = value;
                RaisePropertyChanged("IsOk");
            }
        }

        /// <summary>
        /// Tab一选中状态
        /// </summary>
        public bool IsOne
        {
            get { return _isOne; }
            set
            {
                _isOne = value;
                // Button states change only when the value is true; setting IsOne to false leaves
                // them as they were, so the IsTwo setter has to apply the step-two state.
                if (value)
                {
                    BtnDwIsEnabled = true;
                    BtnUpIsEnabled = false;
                    IsOk = false;
                }
                RaisePropertyChanged("IsOne");
            }
        }

        /// <summary>
        /// Tab二选中状态
        /// </summary>
        public bool IsTwo
        {
            get { return _isTwo; }
            set
            {
                _isTwo = value;
                // Mirrors IsOne with the opposite button states, and is likewise ignored when the
                // value is false.
                if (value)
                {
                    BtnDwIsEnabled = false;
                    BtnUpIsEnabled = true;
                    IsOk = true;
                }
                RaisePropertyChanged("IsTwo");
            }
        }

        public INode AccordingNode
        {
            get { return _accordingNode; }
            set { _accordingNode = value;
            // Passed on unchanged to the input model, which works with this node; no change
            // notification is raised for this property.
            _batchInputContentViewModel.AccordingNode = value;
            }
        }  

        /// <summary>
        /// 取消按钮Command
        /// </summary>
        public ICommand CancleCommand
        {
            set { _cancleCommand = value; RaisePropertyChanged("CancleCommand"); }
            get { return _cancleCommand; }
        }

        /// <summary>
        /// 确定按钮Command
        /// </summary>
        public ICommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set { _confirmCommand = value; RaisePropertyChanged("ConfirmCommand"); }
        }

        /// <summary>
        /// 下一步按钮Command
        /// </summary>
        public ICommand BtnNextClickCommand
        {
            get { return _btnNextClickCommand; }
            set { _btnNextClickCommand = value; RaisePropertyChanged("BtnNextClickCommand"); }
        }

        /// <summary>
        /// 上一步点击Command
        /// </summary>
        public ICommand BtnUpClickCommand
        {
            get { return _btnUpClickCommand; }
            set { _btnUpClickCommand = value; RaisePropertyChanged("BtnUpClickCommand"); }
        }
        #region 方法

        /// <summary>
        /// 取消方法
        /// </summary>
        private void Cancle()
        {
            Confirmed = false;
            CloseWindow = true;
        }

        /// <summary>
        /// 确定方法
        /// </summary>
        private void OK()
        {
            // Insertion is done entirely by the verify model, which works on the list handed to
            // its Init by Next.
            BatchVerifyDataViewModel.InsertAdGroups();
        }

        /// <summary>
        /// 下一步方法
        /// </summary>
        private void Next()
        {
            // The campaign is required only when the input model is in campaign-selection mode;
            // otherwise a null SelectedCampaignNode is allowed.
            if (BatchInputContentViewModel.IsSelectCampaign&&BatchInputContentViewModel.SelectedCampaignNode == null)
            {
               MessageBoxInDispatcher.Show("请选择推广计划！");
               return;
            }
           List<string>  emptyInputList;
          // The empty-input list filled by GetAdGroups is not used here; only the returned ad
          // groups decide whether the dialog moves on.
          List<AdGroup> adgroups = BatchInputContentViewModel.GetAdGroups(out emptyInputList);
            // A null list and an empty list both count as nothing to add, and the dialog stays on
            // step one.
            if (adgroups != null && adgroups.Count != 0)
            {
                BatchVerifyDataViewModel.Init(adgroups);
                // IsOne is cleared first and IsTwo is set second, because only the true assignment
                // to IsTwo changes the buttons: Next off, Up on, OK on.
                IsOne = false;
                IsTwo = true;
            }
            else
            {
                MessageBoxInDispatcher.Show("没有可以添加的数据！");
            }
        }

        /// <summary>
        /// 上一步方法
        /// </summary>
        private void Up()
        {
            // IsOne is set first and restores the step-one buttons; clearing IsTwo afterwards
            // changes no button state.
            IsOne = true;
            IsTwo = false;
        }
        #endregion
    }
}
