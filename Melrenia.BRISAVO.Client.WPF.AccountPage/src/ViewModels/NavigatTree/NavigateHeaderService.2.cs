/*
 * Keeps a static handle to a NavigateHeaderViewModel so that code without a reference to the view
 * model can mark it loaded through the static method.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    public class NavigateHeaderService
    {
        public NavigateHeaderService(NavigateHeaderViewModel vm)
        {
            // A null argument leaves the previous reference in place. Each non-null construction
            // replaces it, so the latest instance wins for every caller.
            if (vm != null)
            {
                _navigateHeaderViewModel = vm;
            }
        }

        private static NavigateHeaderViewModel _navigateHeaderViewModel;

        public static void SetNavigateHeaderLoaded()
        {
            // Does nothing until a NavigateHeaderService has been constructed with a non-null view
            // model.
            if (_navigateHeaderViewModel != null)
            {
                _navigateHeaderViewModel.SetLoaded();
            }
        }
    }
}
