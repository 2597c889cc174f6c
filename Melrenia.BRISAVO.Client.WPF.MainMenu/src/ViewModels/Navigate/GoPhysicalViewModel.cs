/*
 * Handles the physical-collection menu entry. The "Physical_Parameter_Set" taskbar key or a direct
 * call to Go checks the entry and navigates to the physical view. A title and an addworkspace flag
 * are passed to that view as a query string appended to its relative URI.
 */
using System;
using ComponentModel = System.ComponentModel;
using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.DataModels;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    ///     跳转物理采集ViewModel
    /// </summary>
    [InheritedExport]
    public class GoPhysicalViewModel : AbsGoViewModelBase
    {
        private Account _CurrentAccount;

        [ImportingConstructor]
        public GoPhysicalViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            // Exact match only; any other key leaves the entry untouched.
            if (menu == "Physical_Parameter_Set")
            {
                Go();
            }
        }
        private void GoPhysicalParameterButtonNotifyHandle(Account o)
        {
            this._CurrentAccount = o;
        }
        public override void Go()
        {
            IsChecked = true;
            // UriQuery.ToString renders the pairs as a query string starting with '?', e.g.
            // "?title=...&addworkspace=false", so it can be concatenated straight onto the view
            // path.
            Microsoft.Practices.Prism.UriQuery uriquery = new UriQuery();
            uriquery.Add("title",("添加采集"));
            // Query values are strings, so the flag travels as the text "false" rather than a
            // bool.
            uriquery.Add("addworkspace", "false");
            this.NavigationService.RequestNavigate(
                Constants.ModuleView.GoPhysicalViewName,
                Common.ModuleRegioningNames.WorkspaceRegion,
                Common.ModuleRegioningNames.LeftMenuRegion,
                new Uri(Constants.ModuleView.MainMenuNavigateViewNames.GoPhysicalView + uriquery.ToString(), UriKind.Relative));
        }
    }
}
