/*
 * Code-behind for a window derived from ChildWindow; its layout and behaviour come from the XAML
 * half of this partial class, and the constructor only loads that markup.
 */
using System.Windows.Controls;
using System.Windows.Resources;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism;
using System.Windows;
using System.Windows.Markup;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    public partial class IndustryView : ChildWindow
    {
        public IndustryView()
        {

            // Loads the compiled XAML and connects its named elements, which stay null until this
            // call returns, so any added setup code must follow it.
            InitializeComponent();
        }
    }
}
