using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The rank-lock settings dialog.
    /// </summary>
    public partial class SettingView : ChildWindow
    {
        public SettingView()
        {
            InitializeComponent();
        }
    }
}
