/*
 * A view model for a search box: it exposes bindable search text and a search command that the
 * owner assigns. Both properties raise change notifications so that bindings refresh.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.UserControl
{
    public class SearchControlVM : NotificationObject
    {
        private string _text = string.Empty;
        public string Text
        {
            get { return _text; }
            set 
            { 
                _text=value;
                // Raises a notification on every assignment, even when the value is unchanged.
                this.RaisePropertyChanged("Text");
            }
        }

        private DelegateCommand _searchCommand;
        public DelegateCommand SearchCommand
        {
            get { return _searchCommand; }
            // The command is settable, so the owning view model decides what searching does.
            set { _searchCommand = value;
            this.RaisePropertyChanged("SearchCommand");
            }
        }
    }
}
