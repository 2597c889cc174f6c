/*
 * Code-behind for a child window that MEF exports as a non-shared part, so each import creates a
 * new instance. Hovering over one of three preview targets switches the preview control
 * rtb_Creative to the Default, Link or Right layout. The layout stays on the last target hovered,
 * because no handler here resets it when the mouse leaves. Three buttons wrap the current
 * selection of the title box and the two description boxes in braces.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Microsoft.Practices.Prism.MefExtensions.Modularity;

using Melrenia.BRISAVO.Client.DataModels.Account;
using Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Creatives;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class GoogleCreativeInfoView : ChildWindow
    {

        public GoogleCreativeInfoView()
        {
            InitializeComponent();
        }

        private void DefaultPreview_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Default;
        }

        private void LinkPreview_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Link;
        }

        private void RightPreview_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Right;
        }

        private void btn_CreativeTitle_Click(object sender, RoutedEventArgs e)
        {
            // Replacing SelectedText puts braces around the selection, so a selected "Sale"
            // becomes "{Sale}". With nothing selected, an empty "{}" is inserted at the caret.
            tb_CreativeTitle.SelectedText = "{" + tb_CreativeTitle.SelectedText + "}";
        }

        private void btn_Description1_Click(object sender, RoutedEventArgs e)
        {
            tb_Description1.SelectedText = "{" + tb_Description1.SelectedText + "}";
        }

        private void btn_Description2_Click(object sender, RoutedEventArgs e)
        {
            tb_Description2.SelectedText = "{" + tb_Description2.SelectedText + "}";
        }

    }
}
