using System;
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// The splitter between the account tree and the page, with a button that folds the tree
    /// away and back (the page handles OnSplitterButtonClick).
    /// </summary>
    public class GridSplitterButton : DockPanel
    {
        public GridSplitterButton()
        {
            Width = 8;
            var button = new Button { Content = "‹", Padding = new Thickness(0), VerticalAlignment = VerticalAlignment.Center, Height = 40 };
            button.Click += (s, e) =>
            {
                EventHandler handler = OnSplitterButtonClick;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            };
            Children.Add(button);
        }

        public event EventHandler OnSplitterButtonClick;
    }
}
