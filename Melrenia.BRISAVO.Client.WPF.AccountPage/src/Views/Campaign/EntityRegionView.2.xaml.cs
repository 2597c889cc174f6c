/*
 * Code-behind for a campaign child window whose constructor only loads the window's XAML-defined
 * content; it adds no handlers or state of its own.
 */
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.ViewModels.ApModels;
using Melrenia.BRISAVO.Client.ViewModels.SoftPointAuthorization;
using Melrenia.BRISAVO.Client.WPF.Business.ApBusiness;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Utils;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Behavior;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    public partial class EntityRegionView : ChildWindow
    {
        #region Constructor

        public EntityRegionView()
        {
            // Builds the elements declared in the XAML, so any named control is only usable after
            // this call returns.
            InitializeComponent();
        }
        #endregion
    }
}
