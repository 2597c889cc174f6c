/*
 * Holds the data behind the keyword rank line charts. A KeyWordMonitorSource carries a Loading tag
 * and a collection of KeyWordMonitorEdit items, one per keyword line, each with a name, a line
 * colour and its own list of KeyWordMonitorEntity time/rank points. The source gets change
 * notification from Prism's NotificationObject, while the two inner classes implement
 * INotifyPropertyChanged themselves. Setters notify on every assignment, even when the value is
 * unchanged.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// 按关键词排名监测
    /// </summary>
    public class KeyWordMonitorSource : NotificationObject
    {
        /// <summary>
        /// Compared with the string published through KeyWordMonitorEvent, so that only the chart
        /// whose source carries the same tag rebuilds.
        /// </summary>
        private string loading;

        private ObservableCollection<KeyWordMonitorEdit> keyWordMonitorEntityOC;

        public KeyWordMonitorSource(string load)
        {
            // Starting with an empty collection lets callers add keywords without a null check. No
            // listener exists yet, so these two notifications reach no one.
            KeyWordMonitorEntityOC = new ObservableCollection<KeyWordMonitorEdit>();
            Loading = load;
        }
        /// <summary>
        /// 加载图表的页面
        /// </summary>
        public string Loading
        {
            get { return loading; }
            set { loading = value; RaisePropertyChanged("Loading"); }
        }

        /// <summary>
        /// 实体集合
        /// </summary>
        public ObservableCollection<KeyWordMonitorEdit> KeyWordMonitorEntityOC
        {
            get { return keyWordMonitorEntityOC; }
            // Replacing the collection raises this notification; adding or removing items raises
            // only the collection's own CollectionChanged.
            set { keyWordMonitorEntityOC = value; RaisePropertyChanged("KeyWordMonitorEntityOC"); }
        }
    }

    public class KeyWordMonitorEdit:INotifyPropertyChanged
    {
        private string keywordName;

        private Color chartLineColor;

        /// <summary>
        /// Starts as null, so it must be assigned before KeyWordMonitorChart.CreateChart enumerates
        /// it.
        /// </summary>
        private ObservableCollection<KeyWordMonitorEntity> keyWordMonitorEntityList;

        /// <summary>
        /// 关键词
        /// </summary>
        public string KeywordName
        {
            get { return keywordName; }
            set { keywordName = value; RaisePropertyChanged("KeywordName"); }
        }
        /// <summary>
        /// 图表折线的颜色
        /// </summary>
        public Color ChartLineColor
        {
            get { return chartLineColor; }
            set { chartLineColor = value; RaisePropertyChanged("ChartLineColor"); }
        }
        /// <summary>
        /// 该词的实体列表
        /// </summary>
        public ObservableCollection<KeyWordMonitorEntity> KeyWordMonitorEntityList
        {
            get { return keyWordMonitorEntityList; }
            set { keyWordMonitorEntityList = value; RaisePropertyChanged("KeyWordMonitorEntityList"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event for whatever name is passed, without checking it against a real
        /// property.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class KeyWordMonitorEntity:INotifyPropertyChanged
    {
        private DateTime time;

        private double originalRank;

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time
        {
            get { return time; }
            // The setter raises no notification, so a binding to Time keeps its old value after a
            // change.
            set { time = value; }
        }
        /// <summary>
        /// 排名
        /// </summary>
        public double OriginalRank
        {
            get { return originalRank; }
            // Raises the event inline; this has the same effect as calling
            // RaisePropertyChanged("OriginalRank").
            set { originalRank = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("OriginalRank")); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public KeyWordMonitorEntity()
        {
            // By default each point is stamped with the local time at which it is created.
            time = DateTime.Now;
        }
    }
}
