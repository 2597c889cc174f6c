/*
 * Code-behind for the download ChildWindow, exported through MEF as NonShared so every import gets
 * a fresh window; its constructor does nothing beyond loading its XAML markup.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.DataUploadDownload
{
    /// <summary>
    /// 模态下载界面
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DataDownloadView : ChildWindow
    {
        public DataDownloadView()
        {
            InitializeComponent();
        }
    }
}
