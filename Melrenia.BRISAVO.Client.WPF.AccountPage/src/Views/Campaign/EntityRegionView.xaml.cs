using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    /// <summary>
    /// Entity region view
    /// </summary>
    public partial class EntityRegionView : ChildWindow
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityRegionView"/> class.
        /// </summary>
        public EntityRegionView()
        {
            // Loads the XAML layout: radio buttons for the region type at the top, a tab for each
            // region choice, and OK and Cancel buttons at the bottom.
            InitializeComponent();
        }
        #endregion
    }
}
