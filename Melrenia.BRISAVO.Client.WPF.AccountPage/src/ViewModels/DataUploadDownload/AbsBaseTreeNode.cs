/*
 * Base view-model for a selection tree. Each node holds a parent link, an observable list of child
 * nodes, selection and enabled flags, and the data entity it shows. Every property set raises a
 * change notification so bound views refresh.
 */
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    public abstract class AbsBaseTreeNode : NotificationObject
    {
        private AbsBaseTreeNode parent;

        public AbsBaseTreeNode Parent
        {
            get { return parent; }
            set { parent = value; RaisePropertyChanged("Parent"); }
        }

        public abstract string Name { get;  }


        private ObservableCollection<AbsBaseTreeNode> children = new ObservableCollection<AbsBaseTreeNode>();

        public ObservableCollection<AbsBaseTreeNode> Children
        {
            get { return children; }
            set { children = value; RaisePropertyChanged("Children"); }
        }

        private bool isSelect;
        public bool IsSelect
        {
            get { return isSelect; }
            // The setter has no equality check, so assigning the value it already holds still
            // raises IsSelect, and any subclass handler listening for it runs again.
            set { isSelect = value; RaisePropertyChanged("IsSelect"); }
        }

        private bool isEnabled = true;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; RaisePropertyChanged("IsEnabled"); }
        }
        public EntityParent Entity{set;get;}
    }
}
