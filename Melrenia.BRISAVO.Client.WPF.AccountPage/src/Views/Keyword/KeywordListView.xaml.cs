/*
 * Code-behind for a keyword list view, exported through MEF, that turns a button click into a web
 * search. The button's Tag selects Baidu or Google and its Content supplies the keyword.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    [System.ComponentModel.Composition.Export]
    public partial class KeywordListView : UserControl
    {
        public KeywordListView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Tag is unboxed straight to long, so it must hold a boxed long. Any engine other than
            // Baidu or Google opens nothing.
            if ((long) (sender as Button).Tag == (long)SearchEngineType.Baidu)
            {
                // The keyword is URL-escaped so spaces and non-ASCII text form a valid query
                // string.
                OpenUrlService.OpenUrl("http://www.baidu.com/s?wd=" + Uri.EscapeDataString((sender as Button).Content.ToString()));}
            else if ((long)(sender as Button).Tag == (long)SearchEngineType.Google)
            {
                OpenUrlService.OpenUrl("http://www.google.com.hk/search?q=" + Uri.EscapeDataString((sender as Button).Content.ToString()));
            }
        }
    }
}
