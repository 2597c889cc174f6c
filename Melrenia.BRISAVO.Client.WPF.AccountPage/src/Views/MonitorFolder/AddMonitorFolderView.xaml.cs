using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorFolder
{
    /// <summary>
    /// 新建监控文件夹: its data context is the view model the interaction request hands over.
    /// </summary>
    public partial class AddMonitorFolderView : ChildWindow
    {
        public AddMonitorFolderView()
        {
            InitializeComponent();
        }
    }
}
