using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// A menu tile: GoCommand (or a tray menu entry, through TaskbarNotifyIconEvent) opens its page.
    /// </summary>
    public abstract class AbsGoViewModelBase : ViewModelBase
    {
        private bool isChecked;
        private bool isEnabled = true;

        protected AbsGoViewModelBase()
        {
            GoCommand = new DelegateCommand(Go);
            EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Subscribe(NavigatByTaskbarMenu);
        }

        [Import]
        public PrismNavigation NavigationService { get; set; }

        public DelegateCommand GoCommand { get; private set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; RaisePropertyChanged("IsChecked"); }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; RaisePropertyChanged("IsEnabled"); }
        }

        /// <summary>
        /// Opens the tile's page.
        /// </summary>
        public virtual void Go()
        {
        }

        /// <summary>
        /// Opens the page when the tray menu entry is the tile's.
        /// </summary>
        public virtual void NavigatByTaskbarMenu(string menu)
        {
        }
    }
}
