using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views
{
    /// <summary>
    /// The dialog the main menu raises through its interaction request; everything is bound in
    /// XAML to the request's view model.
    /// </summary>
    public partial class InviteFriendsView : ChildWindow
    {
        public InviteFriendsView()
        {
            InitializeComponent();
        }
    }
}
