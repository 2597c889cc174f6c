/*
 * Code-behind for a ChildWindow that MEF exports as a new instance per import. The constructor
 * only loads the XAML; this class sets no view model or DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;
using Melrenia.BRISAVO.Client.WPF.Common.Converters;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
  public partial class AddProtectedIPView : ChildWindow
  {
    public AddProtectedIPView()
    {
      InitializeComponent();
    }
  }
}
