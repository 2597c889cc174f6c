using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The run-history dialog: the keyword's lock log.
    /// </summary>
    public partial class RunInfoHistroyView : ChildWindow
    {
        public RunInfoHistroyView()
        {
            InitializeComponent();
        }
    }
}
