/*
 * Code-behind for the Baidu creative editing child window. Hovering over a preview option switches
 * the creative preview control between its default, link and right-side layouts. The three buttons
 * wrap the selected text of the title or either description box in braces.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    /// <summary>
    /// 百度创意编辑界面
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class BaiduCreativeInfoView : ChildWindow
    {
        public BaiduCreativeInfoView()
        {
            InitializeComponent();
        }

        private void DefaultPreview_MouseEnter(object sender, MouseEventArgs e)
        {
            // The preview type changes on hover and is not reset when the mouse leaves.
            rtb_Creative.PreviewType = CreativePreviewType.Default;
        }

        private void LinkPreview_MouseEnter(object sender, MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Link;
        }

        private void RightPreview_MouseEnter(object sender, MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Right;
        }

        private void btn_CreativeTitle_Click(object sender, RoutedEventArgs e)
        {
            // The selection is replaced by itself wrapped in braces, so selecting "shoes" gives
            // "{shoes}"; with nothing selected, "{}" is inserted at the caret.
            this.tb_CreativeTitle.SelectedText = "{" + this.tb_CreativeTitle.SelectedText + "}";
        }

        private void btn_Description1_Click(object sender, RoutedEventArgs e)
        {
            this.tb_Description1.SelectedText = "{" + this.tb_Description1.SelectedText + "}";
        }

        private void btn_Description2_Click(object sender, RoutedEventArgs e)
        {
            this.tb_Description2.SelectedText = "{" + this.tb_Description2.SelectedText + "}";
        }
    }
}
