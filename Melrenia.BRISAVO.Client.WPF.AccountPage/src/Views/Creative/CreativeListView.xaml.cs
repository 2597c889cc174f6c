/*
 * Code-behind for a MEF-exported view. Because each import creates a new instance, the static
 * Instance always points to the most recently constructed view.
 */
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    using System.ComponentModel.Composition;

    /// <summary>
    /// CreativeListView.xaml 的交互逻辑
    /// </summary>
    /// 
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CreativeListView : UserControl
    {
        public static CreativeListView Instance;
        
        public CreativeListView()
        {
            InitializeComponent();
            // Each construction overwrites this shared reference, and earlier instances lose it.
            Instance = this;
        }
    }
}
