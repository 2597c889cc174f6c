using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The rank-lock trial dialog.
    /// </summary>
    public partial class LockkeywordTrialView : ChildWindow
    {
        public LockkeywordTrialView()
        {
            InitializeComponent();
        }
    }
}
