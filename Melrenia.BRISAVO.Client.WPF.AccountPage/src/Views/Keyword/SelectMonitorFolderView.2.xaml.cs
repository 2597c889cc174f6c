/*
 * Code-behind for a child window whose constructor only loads its markup through
 * InitializeComponent; it adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    public partial class SelectMonitorFolderView : ChildWindow
    {

        public SelectMonitorFolderView()
        {
            InitializeComponent();
        }

    }
}
