/*
 * Exports a ChildWindow subclass through MEF; the NonShared policy gives each import its own new
 * instance.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.DataUploadDownload
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", 
        "SA1401:FieldsMustBePrivate", Justification = "Reviewed. Suppression is OK here.")]
    public partial class DataUploadView : ChildWindow
    {
        public DataUploadView()
        {
            // Loads the XAML markup for this partial class; without it the window shows none of
            // its declared controls.
            this.InitializeComponent();
        }
    }
}
