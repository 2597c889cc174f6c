/*
 * A WPF button whose template supplies two MetroCellViewItem parts, a main cell and a hover cell,
 * into which it copies view content. The DefaultView, MouseOverView and ActiveView properties
 * forward their Content to those parts through their change callbacks, and Statue is mirrored onto
 * the main cell. Changes made before the template is applied find the part fields still null and
 * are dropped. OnApplyTemplate then catches up by copying the current DefaultView, MouseOverView
 * and Statue. NoticeViews and ADViews only hold per-instance collections for bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.SDT.Common;

namespace Melrenia.BRISAVO.Client.SDT.Controls
{
    /// <summary>
    /// These attributes declare the visual states and the two named parts the template is expected
    /// to provide; OnApplyTemplate looks the parts up by exactly these names.
    /// </summary>
    [TemplateVisualState(Name = "MouseOver", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Pressed", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Disabled", GroupName = "CommonStates")]
    [TemplatePart(Name = "cellView", Type = typeof(MetroCellViewItem))]
    [TemplatePart(Name = "overView", Type = typeof(MetroCellViewItem))]
    public class MetroCellView : Button
    {
        /// <summary>
        /// The main cell from the template; it stays null until OnApplyTemplate runs, which is why
        /// every setter below checks it first.
        /// </summary>
        private MetroCellViewItem cellView;
        /// <summary>
        /// The hover cell from the template; like cellView, it stays null until OnApplyTemplate has
        /// run.
        /// </summary>
        private MetroCellViewItem overView;

        static MetroCellView()
        {
            // Makes WPF look up the style keyed by this type rather than Button's, so the control
            // gets its own template with the named parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroCellView),
            new FrameworkPropertyMetadata(typeof(MetroCellView)));
        }

        public MetroCellView()
        {
            SetValue(NoticeViewsProperty, new ObservableCollection<MetroCellViewItem>());
            SetValue(ADViewsProperty, new ObservableCollection<MetroCellViewItem>());
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as-cast gives null when the template has no part of this name and type; a newly
            // applied template gets a fresh handler on its own part.
            cellView = this.GetTemplateChild("cellView") as MetroCellViewItem;

            cellView.ContentMetroChanged += new RoutedPropertyChangedEventHandler<object>(cellView_ContentMetroChanged);

            overView = this.GetTemplateChild("overView") as MetroCellViewItem;

            // This copies the value into Content, whereas later DefaultView changes go through
            // setActiveView, which writes ContentMetro instead.
            if (this.DefaultView != null)
            {
                cellView.Content = this.DefaultView.Content;
            }

            if (this.MouseOverView != null)
            {
                overView.Content = this.MouseOverView.Content;
            }

            // This is copied unconditionally because the bool always has a value, false by
            // default.
            cellView.Statue = this.Statue;

        }

        #region 首次登录样式

        /// <summary>
        /// Drives the main cell; when it is replaced, the view it held moves to the hover cell.
        /// </summary>
        public MetroCellViewItem DefaultView
        {
            get { return (MetroCellViewItem)GetValue(DefaultViewProperty); }
            set { SetValue(DefaultViewProperty, value); }
        }

        public static readonly DependencyProperty DefaultViewProperty =
        DependencyProperty.Register("DefaultView", typeof(MetroCellViewItem), typeof(MetroCellView), new UIPropertyMetadata(null, OnDefaultViewChanged));

        /// <summary>
        /// Setting DefaultView pushes the new view into the active cell and moves the previous
        /// DefaultView into the hover cell; on the first assignment OldValue is null and the
        /// hover cell is left as it is.
        /// </summary>
        private static void OnDefaultViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MetroCellView)d).setActiveView(e.NewValue as MetroCellViewItem);
            if (e.OldValue != null)
            {
                ((MetroCellView)d).setMouseOverView(e.OldValue as MetroCellViewItem);
            }
        }

        #endregion

        #region 鼠标停留样式

        /// <summary>
        /// Its Content is shown in the hover cell.
        /// </summary>
        public MetroCellViewItem MouseOverView
        {
            get { return (MetroCellViewItem)GetValue(MouseOverViewProperty); }
            set { SetValue(MouseOverViewProperty, value); }
        }

        public static readonly DependencyProperty MouseOverViewProperty =
        DependencyProperty.Register("MouseOverView", typeof(MetroCellViewItem), typeof(MetroCellView), new UIPropertyMetadata(null, OnMouseOverViewChanged));

        private static void OnMouseOverViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MetroCellView)d).setMouseOverView(e.NewValue as MetroCellViewItem);
        }

        /// <summary>
        /// Before the template is applied this does nothing and nothing is remembered, so a
        /// DefaultView that was replaced early never reaches the hover cell; OnApplyTemplate copies
        /// only the current MouseOverView.
        /// </summary>
        private void setMouseOverView(MetroCellViewItem view)
        {

            if (this.overView != null)
            {
                overView.Content = view.Content;
            }
        }

        #endregion

        #region 点击样式

        /// <summary>
        /// Its Content goes into the main cell's ContentMetro, the same path that DefaultView
        /// changes take.
        /// </summary>
        public MetroCellViewItem ActiveView
        {
            get { return (MetroCellViewItem)GetValue(ActiveViewProperty); }
            set { SetValue(ActiveViewProperty, value); }
        }

        public static readonly DependencyProperty ActiveViewProperty =
        DependencyProperty.Register("ActiveView", typeof(MetroCellViewItem), typeof(MetroCellView), new UIPropertyMetadata(null, OnActiveViewChanged));

        private static void OnActiveViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MetroCellView)d).setActiveView((MetroCellViewItem)e.NewValue);
        }

        /// <summary>
        /// Shared by the DefaultView and ActiveView callbacks, so whichever was set last decides
        /// what ContentMetro shows.
        /// </summary>
        private void setActiveView(MetroCellViewItem view)
        {

            if (cellView != null)
            {
                cellView.ContentMetro = view.Content;
            }
        }

        private void cellView_ContentMetroChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Console.Write("test");
        }
        #endregion

        #region 消息数据源

        /// <summary>
        /// The constructor replaces the metadata default with a local collection, so reading this
        /// gives per-instance items unless a binding or setter supplies another collection.
        /// </summary>
        public ObservableCollection<MetroCellViewItem> NoticeViews
        {
            get { return (ObservableCollection<MetroCellViewItem>)GetValue(NoticeViewsProperty); }
            set { SetValue(NoticeViewsProperty, value); }
        }

        /// <summary>
        /// Each MetroCellView receives its own collection in the instance constructor, so items
        /// added to it affect only that instance.
        /// </summary>
        public static readonly DependencyProperty NoticeViewsProperty =
        DependencyProperty.Register("NoticeViews", typeof(ObservableCollection<MetroCellViewItem>), typeof(MetroCellView), new UIPropertyMetadata(new ObservableCollection<MetroCellViewItem>(), OnNoticeViewsChanged));

        private static void OnNoticeViewsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }


        public ObservableCollection<MetroCellViewItem> ADViews
        {
            get { return (ObservableCollection<MetroCellViewItem>)GetValue(ADViewsProperty); }
            set { SetValue(ADViewsProperty, value); }
        }

        /// <summary>
        /// Each instance likewise receives its own ADViews collection in the constructor.
        /// </summary>
        public static readonly DependencyProperty ADViewsProperty =
        DependencyProperty.Register("ADViews", typeof(ObservableCollection<MetroCellViewItem>), typeof(MetroCellView), new UIPropertyMetadata(new ObservableCollection<MetroCellViewItem>(), OnADViewsChanged));

        private static void OnADViewsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region "开启还是关闭 Metro磁贴模式 或 原始列表模式"

        /// <summary>
        /// 控件样式切换属性
        /// </summary>
        public bool Statue
        {
            // When true or false, the value is pushed to cellView.Statue, either at once or,
            // before the template exists, in OnApplyTemplate.
            get { return (bool)GetValue(StatueProperty); }
            set { SetValue(StatueProperty, value); }
        }

        /// <summary>
        /// 控件样式切换属性
        /// </summary>
        public static readonly DependencyProperty StatueProperty =
        DependencyProperty.Register("Statue", typeof(bool), typeof(MetroCellView), new PropertyMetadata(false, OnStatueChanged));


        /// <summary>
        /// 当控件样式切换属性改变时
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnStatueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //调用“样式变化事件方法”
            ((MetroCellView)d).setStatueView((bool)e.NewValue);
        }

        /// <summary>
        /// 样式变化事件方法
        /// </summary>
        /// <param name="Statue"></param>
        private void setStatueView(bool Statue)
        {
            //判断cellView是否不为空，如果不为空同步样式属性
            if (cellView != null)
            {
                // The value is only forwarded while the template part exists; a Statue set before
                // OnApplyTemplate is copied to cellView there.
                cellView.Statue = Statue;
            }
        }

        /// <summary>
        /// 当前模块
        /// </summary>
        public AppModuleEnum AppModule
        {
            get { return (AppModuleEnum)GetValue(AppModuleProperty); }
            set { SetValue(AppModuleProperty, value); }
        }

        /// <summary>
        /// 当前模块
        /// </summary>
        public static readonly DependencyProperty AppModuleProperty =
        DependencyProperty.Register("AppModule", typeof(AppModuleEnum), typeof(MetroCellView),
        new UIPropertyMetadata(AppModuleEnum.竞价排名锁定));

        #endregion
    }
}
