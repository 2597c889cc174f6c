/*
 * Code-behind for MonitorViewold, exported as a new instance per import. After the constructor
 * loads the XAML, MEF sets the imported MonitorViewModel as its DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
  [Export]
  [PartCreationPolicy(CreationPolicy.NonShared)]
  public partial class MonitorViewold : UserControl
  {
    public MonitorViewold()
    {
      this.InitializeComponent();
    }

    [Import]
    public MonitorViewModel ViewModel
    {
      set { this.DataContext = value; }
    }
  }
}
