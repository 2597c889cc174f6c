/*
 * Code-behind for the CancleAccountSelect child window; its only work is the InitializeComponent
 * call, which builds the window from its matching XAML.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views
{
    /// <summary>
    /// 取消账号（选择要取消的账号）
    /// </summary>
    public partial class CancleAccountSelect : ChildWindow
    {
        /// <summary>
        /// No state or handlers are set up here; everything the window shows comes from the XAML.
        /// </summary>
        public CancleAccountSelect()
        {
            InitializeComponent();
        }
    }
}
