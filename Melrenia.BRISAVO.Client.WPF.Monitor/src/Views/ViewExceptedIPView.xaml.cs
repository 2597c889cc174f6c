/*
 * UserControl code-behind exported through MEF as a new instance per import. The constructor loads
 * the XAML, and MEF then injects a ViewExceptedIPViewModel through the write-only ViewModel
 * property, which stores it as the DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
  public partial class ViewExceptedIPView : UserControl
  {
    public ViewExceptedIPView()
    {
      InitializeComponent();
    }

    [Import]
    public ViewExceptedIPViewModel ViewModel
    {
        set { this.DataContext = value; }
    }
  }
}
