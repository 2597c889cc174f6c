/*
 * A child window exported through ViewExport under the key "BaiduKeywordInfoView" and created
 * fresh for each import. Its code-behind only loads the XAML-defined content.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Behavior;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    [ViewExport("BaiduKeywordInfoView")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class BaiduKeywordInfoView: ChildWindow
    {
        public BaiduKeywordInfoView()
        {
            this.InitializeComponent();
        }
    }

}
