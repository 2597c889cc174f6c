/*
 * Backs a creative preview dialog that shows the CreativeEdit in CreativeDataGridDataSource. Its
 * only action is Cancle, which sets Confirmed to false and CloseWindow to true.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CreativePreviewViewModel : DataErrorInfoBase
    {
        private ICommand _cancleCommand;
        public ICommand CancleCommand
        {
            get { return _cancleCommand; }
            // The setter raises no change notification, so a new command reaches a bound view only
            // if it is assigned before binding, as the constructor does.
            set { _cancleCommand = value; }
        }

        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public void Cancle()
        {
            Confirmed = false;
            // Confirmed is set before CloseWindow, so it already holds false when the CloseWindow
            // change is raised.
            CloseWindow = true;
        }

        public CreativePreviewViewModel()
        {
            CancleCommand = new DelegateCommand(Cancle);
        }
        private CreativeEdit _creativeDataGridDataSource;
        public CreativeEdit CreativeDataGridDataSource
        {
            get { return _creativeDataGridDataSource; }
            set { _creativeDataGridDataSource = value; RaisePropertyChanged("CreativeDataGridDataSource"); }
        }
    }
}
