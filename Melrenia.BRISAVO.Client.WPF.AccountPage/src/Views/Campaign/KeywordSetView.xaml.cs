/*
 * Each time the view becomes visible, a textBox1 that holds only whitespace or line breaks is
 * cleared, so a box left with just stray Enter presses shows as empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    public partial class KeywordSetView
    {
        public KeywordSetView()
        {
            InitializeComponent();
            IsVisibleChanged += KeywordSetView_IsVisibleChanged;
        }

        private void KeywordSetView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Visibility == Visibility.Visible)//是显示
            {
                //清除无意义回车键
                if (textBox1.Text.Trim().Trim("\r\n".ToCharArray()) == "") 
                {
                    textBox1.Clear();
                }
            }
        }
    }
}
