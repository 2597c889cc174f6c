/*
 * Defines a ChildWindow subclass whose content is declared in its paired XAML markup.
 */
namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    using Controls;
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Controls;

    public partial class OpenKeywordLock : ChildWindow
    {
        public OpenKeywordLock() {
            // Builds the XAML-declared content; skipping this leaves the window empty.
            InitializeComponent();
        }

    }
}
