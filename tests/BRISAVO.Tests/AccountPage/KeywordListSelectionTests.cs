namespace BRISAVO.Tests.AccountPage
{
    using System;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using Xunit;

    [Collection("Common")]
    public class KeywordListSelectionTests
    {
        private static Assembly presentationCore;

        [Fact]
        public void TickedRowsAreTheSelectionThatTheAdvancedPriceEditOpensFor()
        {
            ProvideVisibility();
            Login.WpfEnums.Provide();
            SelectAndOpenThePriceEdit();
        }

        // A method of its own: Mono loads the view models' field types when it compiles it, which
        // is after ProvideVisibility ran.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectAndOpenThePriceEdit()
        {
            var list = new KeywordListViewModel();
            var first = new KeywordEdit(new Keyword { KeywordID = 1, KeywordName = "鲜花" });
            var second = new KeywordEdit(new Keyword { KeywordID = 2, KeywordName = "快递" });
            list.KeywordList = new ObservableCollection<KeywordEdit> { first, second };

            second.IsSelected = true;
            first.IsSelected = true;
            second.IsSelected = false;

            Assert.Equal(new[] { first }, list.SelectedKeywordList);
            AdvancePriceModifyViewModel price = list.AdvancePriceModifyViewModel;
            Assert.Same(list.SelectedKeywordList, price.SelectedKeywordEditList);
            Notification raised = null;
            price.SendModifyPriceRequest.Raised += (sender, e) => raised = e.Context;
            price.SendModifyPriceCommand.Execute();
            Assert.Same(price, raised);

            // Another page starts with no selection, and rows of the page left no longer count.
            list.SetDataSourceByPageChanged(1);
            first.IsSelected = false;
            first.IsSelected = true;
            Assert.Empty(list.SelectedKeywordList);
            Assert.Same(list.SelectedKeywordList, price.SelectedKeywordEditList);
        }

        /// <summary>
        /// Mono has no PresentationCore; the price edit's view model holds System.Windows.Visibility
        /// fields, so when the assembly can't be found this hands Mono one holding that enum alone.
        /// </summary>
        private static void ProvideVisibility()
        {
            if (presentationCore != null)
            {
                return;
            }
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(
                new AssemblyName("PresentationCore") { Version = new Version(4, 0, 0, 0) }, AssemblyBuilderAccess.Run);
            EnumBuilder visibility = assembly.DefineDynamicModule("PresentationCore").DefineEnum("System.Windows.Visibility", TypeAttributes.Public, typeof(byte));
            visibility.DefineLiteral("Visible", (byte)0);
            visibility.DefineLiteral("Hidden", (byte)1);
            visibility.DefineLiteral("Collapsed", (byte)2);
            visibility.CreateType();
            presentationCore = assembly;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new AssemblyName(args.Name).Name == "PresentationCore" ? assembly : null;
        }
    }
}
