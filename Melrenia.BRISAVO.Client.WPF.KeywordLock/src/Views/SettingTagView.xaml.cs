using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The tag dialog: the tag given to the keywords.
    /// </summary>
    public partial class SettingTagView : ChildWindow
    {
        public SettingTagView()
        {
            InitializeComponent();
        }
    }
}
