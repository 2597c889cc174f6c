/*
 * Code-behind for a child window that adds no behavior of its own; its constructor only loads the
 * window's markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    public partial class BaiduCampaignInfoView : ChildWindow
    {
        public BaiduCampaignInfoView()
        {
            InitializeComponent();
        }        
    }
}
