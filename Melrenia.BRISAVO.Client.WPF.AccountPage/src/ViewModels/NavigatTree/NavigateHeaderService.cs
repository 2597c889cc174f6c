/*
 * Lets code that holds no reference to the navigation header mark it as loaded. Constructing the
 * service stores the given view model in a static field shared by all instances, and a later
 * non-null one replaces it. SetNavigateHeaderLoaded calls SetLoaded on whichever view model is
 * stored and does nothing if none has been stored.
 */
using System.Windows.Interactivity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    public class NavigateHeaderService
    {
        private static NavigateHeaderViewModel vm;
        public NavigateHeaderService(NavigateHeaderViewModel vm)
        {
            if (vm != null)
            {
                NavigateHeaderService.vm = vm;
            }
        }

        public  static void SetNavigateHeaderLoaded()
        {
            if (vm != null)
            {
                vm.SetLoaded();
            }
        }   
    }
}
