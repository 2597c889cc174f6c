/*
 * Code-behind for a creative-editing child window. It is exported to MEF as non-shared, so each
 * import receives a new instance. Hovering the preview buttons switches rtb_Creative among its
 * Default, Link and Right preview modes. The three copy buttons wrap the selected text of the
 * title or a description box in "{KeyWord:…}".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GoogleCreativeInfoView : ChildWindow
    {
        public GoogleCreativeInfoView()
        {
            // Required to initialize variables
            InitializeComponent();
        }
        /// <summary>
        /// 标准文本预览事件
        /// </summary>
        private void button_StandardText_MouseEnter(object sender, MouseEventArgs e)
        {
            // Takes effect on mouse enter, not on click. The preview mode stays in place until
            // another button is hovered.
            rtb_Creative.PreviewType = CreativePreviewType.Default;
        }
        /// <summary>
        /// 链接赋值预览
        /// </summary>
        private void Button_LinkSet_MouseEnter(object sender, MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Link;
        }
        /// <summary>
        /// 右侧广告预览
        /// </summary>
        private void Button_Rightad_MouseEnter(object sender, MouseEventArgs e)
        {
            rtb_Creative.PreviewType = CreativePreviewType.Right;
        }


        #region 复制标题
        private void button_CopyTitle_Click(object sender, RoutedEventArgs e)
        {
            // The selection is wrapped by writing the combined string back through SelectedText.
            // For example, a selected "shoes" becomes "{KeyWord:shoes}", and an empty selection
            // produces "{KeyWord:}".
            this.tb_CreativeTitle.SelectedText = "{KeyWord:" + this.tb_CreativeTitle.SelectedText + "}";
        }
        #endregion

        private void button_CopyDescription1_Click(object sender, RoutedEventArgs e)
        {
            tb_Description1.SelectedText = "{KeyWord:" + tb_Description1.SelectedText + "}";
        }

        private void button_CopyDescription2_Click(object sender, RoutedEventArgs e)
        {
            tb_Description2.SelectedText = "{KeyWord:" + tb_Description2.SelectedText + "}";
        }
    }
}
