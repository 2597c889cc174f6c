/*
 * Gathers five navigation view models into one MEF export so they can be reached through a single
 * object. The importing constructor takes no arguments and does nothing, so each property is
 * filled only afterwards, when MEF satisfies the [Import] attributes. Until composition finishes,
 * every property returns null. Because of [InheritedExport], any subclass is also exported under
 * this type.
 */
using ComponentModel = System.ComponentModel;
using Microsoft.Practices.Prism;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    ///     跳转计量统计ViewModel
    /// </summary>
    [InheritedExport]
    public class GoActuarialViewModel
    {
        /// <summary>
        /// Backing fields for the imported properties below; each is written only through its
        /// matching setter.
        /// </summary>
        private GoKeywordLockViewModel _GoKeywordLockViewModel;
        private GoPhysicalViewModel _GoPhysicalViewModel;
        private GoAccountOptimizationViewModel _GoAccountOptimizationViewModel;
        private GoAccountPageViewModel _GoAccountPageViewModel;
        private GoDataAnalysisViewModel _GoDataAnalysisViewModel;

        [ImportingConstructor]
        public GoActuarialViewModel()
        {
        }

        /// <summary>
        /// MEF resolves this by the property's type with exactly-one cardinality, so composition
        /// fails if zero or several matching exports exist.
        /// </summary>
        [Import]
        public GoKeywordLockViewModel GoKeywordLockViewModel
        {
            get { return _GoKeywordLockViewModel; }
            set { _GoKeywordLockViewModel = value; }
        }

        [Import]
        public GoPhysicalViewModel GoPhysicalViewModel
        {
            get { return _GoPhysicalViewModel; }
            set { _GoPhysicalViewModel = value; }
        }

        [Import]
        public GoAccountOptimizationViewModel GoAccountOptimizationViewModel
        {
            get { return _GoAccountOptimizationViewModel; }
            set { _GoAccountOptimizationViewModel = value; }
        }

        [Import]
        public GoAccountPageViewModel GoAccountPageViewModel
        {
            get { return _GoAccountPageViewModel; }
            set { _GoAccountPageViewModel = value; }
        }

        [Import]
        public GoDataAnalysisViewModel GoDataAnalysisViewModel
        {
            get { return _GoDataAnalysisViewModel; }
            set { _GoDataAnalysisViewModel = value; }
        }
    }
}
