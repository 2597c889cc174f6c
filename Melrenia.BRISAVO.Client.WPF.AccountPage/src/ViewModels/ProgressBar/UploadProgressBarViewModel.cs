/*
 * Holds the state of an upload progress dialog shown through a Prism interaction request: a
 * progress value against a maximum, a text label, a status and a list of sync results. It
 * implements its own change notification alongside Confirmation. Closing goes through
 * CloseUploadCommand. Its handler always sets CloseWindow to true, and it sets Complete only when
 * CanClose is true. The Complete setter calls the OnClose callback before it stores the flag.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.ProgressBar
{
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
 
    public class UploadProgressBarViewModel : Confirmation, INotifyPropertyChanged
    {
        private ObservableCollection<SychroResultInfo> _sychroResultInfoList;

        public ObservableCollection<SychroResultInfo> SychroResultInfoList
        {
            get
            {
                return _sychroResultInfoList;
            }
            set
            {
                _sychroResultInfoList = value;
                RaisePropertyChanged("SychroResultInfoList");
            }
        }

        /// <summary>
        /// None is the default value, so UploadStatus starts as None until something sets it.
        /// </summary>
        public enum UploadStatusEnum
        {
            None,
            Uploading,
            Success,
            Failue
        }

        private UploadStatusEnum _uploadStatus;
        public UploadStatusEnum UploadStatus
        {
            get
            {
                return _uploadStatus;
            }
            set
            {
                _uploadStatus = value;
                RaisePropertyChanged("UploadStatus");
            }
        }

        /// <summary>
        /// Null until the close command first runs, then true; nothing in this class sets it back.
        /// </summary>
        private Nullable<bool> _closeWindow;

        public Nullable<bool> CloseWindow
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
        
        public UploadProgressBarViewModel()
        {
            // Fields are assigned directly, so construction raises no change notifications; the
            // result list starts empty, not null.
            _sychroResultInfoList = new ObservableCollection<SychroResultInfo>();
            _closeWindow = null;

            CloseUploadCommand = new DelegateCommand(CloseUploadHandler);
        }

        private void CloseUploadHandler()
        {
            CloseWindow = true;
            // While CanClose is false, only CloseWindow changes, and OnClose is not called.
            if (CanClose)
            {
                // CanClose is true here, so Complete becomes true and OnClose fires if a callback
                // has been set.
                Complete = CanClose;
            }
        }

        /// <summary>
        /// A raw value read against MaximumValue, e.g. 25 with a maximum of 100 shows a quarter;
        /// neither setter clamps or checks the pair.
        /// </summary>
        private  double _progressValue;
        public  double ProgressValue
        {
            get { return _progressValue; }
            set 
            {
                _progressValue = value;
                RaisePropertyChanged("ProgressValue");
            }  
        }

        private double _maximumValue ;
        public double MaximumValue
        {
            get { return _maximumValue; }
            set 
            {
                _maximumValue = value;
                RaisePropertyChanged("MaximumValue");
            }
        }

        private string _progressString;
        public string ProgressString
        {
            get { return _progressString; }
            set 
            {
                _progressString = value;
                RaisePropertyChanged("ProgressString");
            }
        }

        /// <summary>
        /// Plain field with no change notification; the Complete setter is its only caller here.
        /// </summary>
        private Action _onClose;
        public Action OnClose
        {
            get { return _onClose; }
            set { _onClose = value; }
        }

        private bool _complete;

        public bool Complete
        {
            get { return _complete; }
            set { 
                // The callback runs only for true and before the field changes, so a handler that
                // reads Complete still sees the old value; setting false just stores it.
                if(value && OnClose != null)
                {
                    OnClose();
                }
                _complete = value;
                RaisePropertyChanged("Complete");
            }
        }

        private bool _canClose;

        public bool CanClose
        {
            get { return _canClose; }
            set
            {
                _canClose = value;
                RaisePropertyChanged("CanClose");
            }
        }

        private DelegateCommand _closeUploadCommand;
        public DelegateCommand CloseUploadCommand
        {
            get { return _closeUploadCommand; }
            set
            {
                _closeUploadCommand = value;
                RaisePropertyChanged("CloseUploadCommand");
            }
        }

        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raising with no subscribers does nothing.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
