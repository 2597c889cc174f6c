/*
 * Code-behind for the BaiduCampaignInfoView dialog, which derives from ChildWindow and only loads
 * its XAML. Unlike the other views here, it has no MEF Export attribute and sets no DataContext.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Interactivity;

using Melrenia.BRISAVO.Client.WPF.Common.Engines;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    public partial class BaiduCampaignInfoView : ChildWindow
    {
        public BaiduCampaignInfoView()
        {
            // Builds the element tree from the XAML and connects its named elements, which cannot
            // be used until this runs.
            InitializeComponent();
        }
    }
}
