namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    using System.Windows.Controls;
    using ViewModels.Navigate;
    using System.ComponentModel.Composition;

    /// <summary>
    /// GoAccountPageView.xaml 的交互逻辑
    /// </summary>
    [Export]
    public partial class GoAccountPageView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GoAccountPageView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        [ImportingConstructor]
        public GoAccountPageView(GoAccountPageViewModel viewModel)
        {
            // InitializeComponent must run before DataContext is set so bindings declared in the
            // XAML exist to pick up the view model.
            this.InitializeComponent();
            // The view model comes from MEF through the importing constructor, so the view never
            // creates its own.
            this.DataContext = viewModel;
        }
    }
}
