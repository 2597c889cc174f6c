/*
 * A window that, after loading its XAML, sets its icon from the SEM or EBM image folder according
 * to the build type, using a relative component URI in the ESEM assembly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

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
            if (SysInfo.SysInfo.SysType == SystypeEnum.SEM)
            {
                this.Icon = new BitmapImage(new Uri("/ESEM;component/Images/SEM/Login/Ico.ico", UriKind.Relative));
            }
            else
            {
                this.Icon = new BitmapImage(new Uri("/ESEM;component/Images/EBM/Login/Ico.ico", UriKind.Relative));
            }
        }
    }
}
