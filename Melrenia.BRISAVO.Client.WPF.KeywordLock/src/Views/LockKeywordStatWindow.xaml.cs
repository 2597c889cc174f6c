using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The floating window the tray menu opens: the locked keywords' current rank, bid and state.
    /// </summary>
    public partial class LockKeywordStatWindow : Window
    {
        public LockKeywordStatWindow()
        {
            InitializeComponent();
        }
    }
}
