/*
 * Wraps a Creative for binding, raising a change notification whenever Entity is replaced, and
 * exposes a lazily built command that forwards its string parameter to
 * HyperlinkClickCommand.OnClickCommand.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Command;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    public class CreativeEdit : NotificationObject
    {
        private Creative _entity;
        private ICommand _hyperlinkClickCommand;

        public Creative Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                // Raised after assignment, so bound views read the new entity.
                RaisePropertyChanged("Entity");
            }
        }

        public CreativeEdit(Creative creative)
        {
            Entity = creative;
        }

        public ICommand HyperlinkClickCommandex
        {
            // Built on first read and cached, so every later read returns the same command
            // instance.
            get { return _hyperlinkClickCommand ?? (_hyperlinkClickCommand = new DelegateCommand<string>(str => HyperlinkClickCommand.OnClickCommand(str))); }
        }
    }
}
