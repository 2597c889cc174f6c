/*
 * Wraps a Creative entity for editing views. The entity sits behind a change-notifying property,
 * and a lazily built command passes a string argument on to HyperlinkClickCommand.OnClickCommand.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Command;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    public class CreativeEdit:NotificationObject
    {
        #region Constructor

        public CreativeEdit(Creative creative)
        {
            this.Entity = creative;
        }
        #endregion

        #region Entity
        private Creative _creative;
        public Creative Entity
        {
            get
            {
                return _creative;
            }
            set
            {
                _creative = value;
                
                // Raised even when the same instance is assigned again, so bindings on Entity
                // paths refresh.
                this.RaisePropertyChanged("Entity");
                
            }
        }


        #endregion

        #region Command
        private ICommand _cmdHyperlinkClick;
        /// <summary>
        /// output:string
        /// </summary>
        public ICommand HyperlinkClickCommandex
        {
            get
            {
                // Built on first access and then cached, so all bindings share one command
                // instance.
                if (_cmdHyperlinkClick == null)
                {
                    // With no CanExecute delegate given, the command stays enabled.
                    _cmdHyperlinkClick = new DelegateCommand<string>(a => HyperlinkClickCommand.OnClickCommand(a));
                }
                return _cmdHyperlinkClick;
            }
        }
        #endregion
       
    }


}
