/*
 * Draws a coloured keyword legend. The constructor subscribes to ShowKeyWordMonitorEvent, and each
 * time the event is published the handler rebuilds the panel on the UI dispatcher from the
 * DataContext, which must be an ObservableCollection of KeyWordMonitorEdit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    public partial class SDTShowKeyWordMonitorView : UserControl
    {
        public SDTShowKeyWordMonitorView()
        {
            IEventAggregator _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            _eventAggregator.GetEvent<ShowKeyWordMonitorEvent>().Subscribe(OnShowKeyWordMonitor);

            InitializeComponent();
        }

        private void OnShowKeyWordMonitor(string obj)
        {
            // Invoke blocks the publishing thread until the rebuild has run on the UI thread,
            // where WPF controls must be touched.
            Application.Current.Dispatcher.Invoke(new Action(RebuildLegend));
        }

        private void RebuildLegend()
        {
            ObservableCollection<KeyWordMonitorEdit> keywordlists = this.DataContext as ObservableCollection<KeyWordMonitorEdit>;

            // Clearing first stops each publication from appending a second set of entries.
            keywordsp.Children.Clear();
            // If DataContext is not that collection type, the as cast gives null and this loop
            // throws.
            foreach (KeyWordMonitorEdit item in keywordlists)
            {
                Label dotLabel = new Label();
                dotLabel.Content = "●";
                dotLabel.FontWeight = FontWeight.FromOpenTypeWeight(999);
                dotLabel.Margin = new Thickness(10, -5, 0, 0);
                dotLabel.Foreground = new SolidColorBrush(item.ChartLineColor);
                keywordsp.Children.Add(dotLabel);

                Label nameLabel = new Label();
                nameLabel.Content = item.KeywordName;
                keywordsp.Children.Add(nameLabel);
            }
        }
    }
}
