using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.SDT.Controls
{
    /// <summary>
    /// One face of a MetroCellView tile (the template parts "cellView" and "overView"). Setting
    /// ContentMetro shows that content and raises ContentMetroChanged.
    /// </summary>
    public class MetroCellViewItem : ContentControl
    {
        public object ContentMetro
        {
            get { return GetValue(ContentMetroProperty); }
            set { SetValue(ContentMetroProperty, value); }
        }

        public static readonly DependencyProperty ContentMetroProperty =
        DependencyProperty.Register("ContentMetro", typeof(object), typeof(MetroCellViewItem), new UIPropertyMetadata(null, OnContentMetroChanged));

        private static void OnContentMetroChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MetroCellViewItem item = (MetroCellViewItem)d;
            item.Content = e.NewValue;
            item.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ContentMetroChangedEvent));
        }

        public static readonly RoutedEvent ContentMetroChangedEvent =
        EventManager.RegisterRoutedEvent("ContentMetroChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(MetroCellViewItem));

        public event RoutedPropertyChangedEventHandler<object> ContentMetroChanged
        {
            add { AddHandler(ContentMetroChangedEvent, value); }
            remove { RemoveHandler(ContentMetroChangedEvent, value); }
        }

        /// <summary>
        /// Tile (true) or list (false) look, passed on by the MetroCellView.
        /// </summary>
        public bool Statue
        {
            get { return (bool)GetValue(StatueProperty); }
            set { SetValue(StatueProperty, value); }
        }

        public static readonly DependencyProperty StatueProperty =
        DependencyProperty.Register("Statue", typeof(bool), typeof(MetroCellViewItem), new PropertyMetadata(false));
    }
}
