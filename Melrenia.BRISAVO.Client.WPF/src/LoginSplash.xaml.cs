/*
 * Splash window shown during startup. Its constructor loads the XAML and then picks the title-bar
 * icon from application resources: one icon for the Normal system type and another for every other
 * type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using System.Windows.Media.Imaging;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// LoginSplash.xaml 的交互逻辑
    /// </summary>
    public partial class LoginSplash : Window
    {
        public LoginSplash()
        {
            InitializeComponent();
            if (SysInfo.SysInfo.SysType == SystypeEnum.Normal)
            {
                this.Icon = new BitmapImage(new Uri(@"pack://application:,,,/SDTWindowsTitle.ico"));
            }
            else
            {
                this.Icon = new BitmapImage(new Uri(@"pack://application:,,,/WindowsTitle.ico"));
            }
        } 
    }
}
