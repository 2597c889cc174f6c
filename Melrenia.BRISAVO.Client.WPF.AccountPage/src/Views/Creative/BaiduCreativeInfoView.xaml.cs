using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    [PartCreationPolicy(CreationPolicy.NonShared), Export]
    public partial class BaiduCreativeInfoView : ChildWindow
    {
        public BaiduCreativeInfoView()
        {
            this.InitializeComponent();
        }

        private void QuckTip_Original_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.rtb_Creative.PreviewType = CreativePreviewType.Default;
        }

        private void QuckTip_Back_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.rtb_Creative.PreviewType = CreativePreviewType.Link;
        }

        private void QuckTip_Next_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.rtb_Creative.PreviewType = CreativePreviewType.Right;
        }

        private void btn_TextH_Click(object sender, RoutedEventArgs e)
        {
            this.tb_CreativeTitle.SelectedText = "<#>" + this.tb_CreativeTitle.SelectedText + "</#>";
        }

        private void btn_BDHL_Click(object sender, RoutedEventArgs e)
        {
            this.tb_Description1.SelectedText = "<&>" + this.tb_Description1.SelectedText + "</&>";
        }

        private void btn_BDHL3_Click(object sender, RoutedEventArgs e)
        {
            this.tb_Description2.SelectedText = "<$>" + this.tb_Description2.SelectedText + "</$>";
        }
    }
}
