/*
 * Code-behind for the ChildWindow that shows ad group details. It only builds the content defined
 * in XAML; no data context, command or event handler is wired up in this class.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows.Interactivity;
using Microsoft.Practices.Prism.MefExtensions;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup
{
    /// <summary>
    /// 百度推广组详细页面
    /// </summary>
    public partial class BaiduAdGroupInfoView : ChildWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaiduAdGroupInfoView"/> class.
        /// </summary>
        public BaiduAdGroupInfoView()
        {
            // InitializeComponent loads the markup, so the window's named elements and bindings
            // exist only after it returns.
            InitializeComponent();
        }
    }
}
