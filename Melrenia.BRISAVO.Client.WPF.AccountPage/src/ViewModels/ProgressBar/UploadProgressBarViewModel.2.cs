/*
 * View model for an upload progress dialog, built on Prism's Confirmation and carrying its own
 * INotifyPropertyChanged, so every property setter notifies bindings. CloseUploadCommand runs
 * closed, which always asks the window to close and, only when CanClose is true, sets Complete,
 * whose setter invokes OnClose. Callers therefore need to assign OnClose and set CanClose before
 * the command runs if the callback is to fire.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Commands;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.ProgressBar
{
    public class UploadProgressBarViewModel : Confirmation, INotifyPropertyChanged
    {
        #region 成员

        private UploadStatusEnum _UploadStatus;

        private ObservableCollection<SychroResultInfo> _SychroResultInfoList = new ObservableCollection<SychroResultInfo>();

        /// <summary>
        /// Null until closed sets it to true, so bindings can tell "no close requested yet" apart
        /// from a requested close.
        /// </summary>
        private bool? _closeWindow = null;

        /// <summary>
        /// Neither setter clamps ProgressValue against MaximumValue; the caller keeps the value
        /// within range.
        /// </summary>
        private double _ProgressValue;
        private double _MaximumValue;

        private string _ProgressString;

        private bool _Complete;
        private bool _CanClose;

        private DelegateCommand _CloseUploadCommand;
        #endregion

        #region 构造函数

        public UploadProgressBarViewModel()
        {
            CloseUploadCommand = new DelegateCommand(closed);
        }

        /// <summary>
        /// CloseWindow is set first in every case; with CanClose false the method stops there and
        /// Complete keeps its old value.
        /// </summary>
        private void closed()
        {
            this.CloseWindow = true;

            if (this.CanClose)
            {
                // Here CanClose is known to be true, so this always sets Complete to true and
                // triggers OnClose.
                this.Complete = this.CanClose;
            }
        }

        #endregion

        #region 属性

        public ObservableCollection<SychroResultInfo> SychroResultInfoList
        {
            get
            {
                return _SychroResultInfoList;
            }
            set
            {
                _SychroResultInfoList = value;
                RaisePropertyChanged("SychroResultInfoList");
            }
        }

        public UploadStatusEnum UploadStatus
        {
            get
            {

                return _UploadStatus;
            }
            set
            {
                _UploadStatus = value;
                RaisePropertyChanged("UploadStatus");
            }
        }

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


        /// <summary>
        /// 当前进度条值
        /// </summary>
        public double ProgressValue
        {
            get
            {
                return _ProgressValue;

            }
            set
            {
                _ProgressValue = value;
                RaisePropertyChanged("ProgressValue");
            }

        }

        /// <summary>
        /// 总进度条值
        /// </summary>
        public double MaximumValue
        {
            get
            {
                return _MaximumValue;
            }
            set
            {
                _MaximumValue = value;
                RaisePropertyChanged("MaximumValue");
            }
        }

        /// <summary>
        /// 进度条字符串
        /// </summary>
        public string ProgressString
        {

            get
            {
                return _ProgressString;
            }
            set
            {
                _ProgressString = value;
                RaisePropertyChanged("ProgressString");
            }
        }

        //关闭事件
        public Action OnClose { set; get; }

        /// <summary>
        /// 是否上传完成
        /// </summary>
        public bool Complete
        {
            get
            {

                return _Complete;
            }
            set
            {
                // OnClose runs before the field is stored and before notification, so the callback
                // still sees the old Complete value; setting false never calls it, and setting
                // true twice calls it twice.
                if (value)
                {
                    if (OnClose != null)
                    {
                        OnClose.Invoke();
                    }
                }
                _Complete = value;
                RaisePropertyChanged("Complete");
            }
        }

        /// <summary>
        /// 是否可以关闭页面并处理业务逻辑
        /// </summary>
        public bool CanClose
        {
            get
            {
                return _CanClose;
            }
            set
            {
                _CanClose = value;
                RaisePropertyChanged("CanClose");
            }
        }

        public DelegateCommand CloseUploadCommand
        {
            get
            {
                return _CloseUploadCommand;
            }
            set
            {
                _CloseUploadCommand = value;
                RaisePropertyChanged("CloseUploadCommand");
            }
        }

        #endregion


        #region INotifyPropertyChanged 成员与自定义事件
        //UI交互 事件
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the check skips raising it.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Numeric values start at None = 0, so a default UploadStatus reads as None.
        /// </summary>
        public enum UploadStatusEnum
        {
            None = 0,
            Uploading = 1,
            Success = 2,
            Failue = 3,
        }

    }
}
