using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The time-period dialog: the periods with their days, ranks and prices; add, delete, every day.
    /// </summary>
    public partial class SettingTimeIntervalView : ChildWindow
    {
        public SettingTimeIntervalView()
        {
            InitializeComponent();
        }
    }
}
