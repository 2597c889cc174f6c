/*
 * Drop-down menu control built on ListBox. The templated header shows Header and raises
 * OnHeaderClick when clicked, and a toggle button opens a ContextMenu rebuilt from the control's
 * Items and placed below the control. Mouse events drive the Normal, MouseOver, Pessed and
 * Selected visual states. ClosePopup is the common reset, called when the menu closes, when the
 * toggle is unchecked or when a menu item is clicked. It keeps the toggle, the menu and the visual
 * state in step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    /// <summary>
    /// 下拉列表控件
    /// </summary>
    [TemplatePart(Name = "Root", Type = typeof(Grid))]
    [TemplatePart(Name = "HeaderContentPanel", Type = typeof(Grid))]
    [TemplatePart(Name = "ItemsPanel", Type = typeof(Grid))]
    [TemplatePart(Name = "Toggle", Type = typeof(ToggleButton))]
    [TemplateVisualState(Name = "Disabled", GroupName = "VisualStateGroup")]
    [TemplateVisualState(Name = "MouseOver", GroupName = "VisualStateGroup")]
    [TemplateVisualState(Name = "Normal", GroupName = "VisualStateGroup")]
    [TemplateVisualState(Name = "Pessed", GroupName = "VisualStateGroup")]
    [TemplateVisualState(Name = "Selected", GroupName = "VisualStateGroup")]
    public class ListMenuItem : ListBox
    {
        /// <summary>
        /// 标题
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ListMenuItem), new PropertyMetadata(null, OnHeaderProperty));
        
        /// <summary>
        /// 标题模板
        /// </summary>
        public static readonly DependencyProperty HeaderTemplateProperty=DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(ListMenuItem), new PropertyMetadata(null, null));

        /// <summary>
        /// 菜单项点击事件
        /// </summary>
        public event RoutedEventHandler ClickEx;

        /// <summary>
        /// 头部点击事件
        /// </summary>
        public event EventHandler OnHeaderClick;

        /// <summary>
        /// _Menu is created once in the constructor and reused. OpenPopup refills its items on each
        /// open, while the template fields below are filled in OnApplyTemplate.
        /// </summary>
        private ContextMenu _Menu;
        private ToggleButton _Toggle;
        private Grid _HeaderContentPanel;
        private Panel _root;
        private Grid _Items;

        /// <summary>
        /// The menu is attached as this control's ContextMenu, placed at the bottom of the control.
        /// Its Closed event routes back to ClosePopup, so however the menu closes, the toggle is
        /// unchecked and the state returns to Normal.
        /// </summary>
        public ListMenuItem()
        {
            this.DefaultStyleKey = typeof(ListMenuItem);
            this.MouseEnter += new MouseEventHandler(ListMenuItem_MouseEnter);
            this.MouseLeave += new MouseEventHandler(ListMenuItem_MouseLeave);
            _Menu = new ContextMenu();
            this.ContextMenu = _Menu;
            this.ContextMenu.PlacementTarget = this;
            this.ContextMenu.Placement = PlacementMode.Bottom;
            _Menu.Closed += new RoutedEventHandler(_Menu_Closed);
        }

        #region Private Methods

        private void _Menu_Closed(object sender, RoutedEventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListMenuItem_MouseLeave(object sender, MouseEventArgs e)
        {
            // While the menu is open, leaving the control keeps the current visual state.
            // ClosePopup resets it once the menu closes.
            if (!_Menu.IsOpen)
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        /// <summary>
        /// 鼠标移动到控件上方
        /// </summary>
        private void ListMenuItem_MouseEnter(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "MouseOver", true);
        }


        /// <summary>
        /// 选中项改变事件
        /// </summary>
        private void ListMenuItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// 重写OnApplyTemplate方法
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The template must supply HeaderContentPanel and a toggle named either Toggle or
            // ToggleButton. Handlers are attached to both with no null check, so a missing part
            // throws NullReferenceException here.
            base.OnApplyTemplate();

            //获取控件
            _Items = this.GetTemplateChild("ItemsPanel") as Grid;
            _root = this.GetTemplateChild("Root") as Panel;
            _Toggle = (this.GetTemplateChild("Toggle") ?? this.GetTemplateChild("ToggleButton")) as ToggleButton;
            _HeaderContentPanel = this.GetTemplateChild("HeaderContentPanel") as Grid;

            _HeaderContentPanel.MouseLeftButtonUp += new MouseButtonEventHandler(_HeaderContent_MouseLeftButtonUp);
            _HeaderContentPanel.MouseLeftButtonDown += new MouseButtonEventHandler(_HeaderContent_MouseLeftButtonDown);
            _Toggle.Click += new RoutedEventHandler(_Toggle_Click);

            //隐藏下拉列表
            if (this.Items.Count == 0 || this.Items == null)
            {
                _Toggle.Visibility = Visibility.Collapsed;
            }
          
        }

        #endregion

        #region Specifications



        /// <summary>
        /// 头部按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _HeaderContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, "Pessed", true);
        }

        /// <summary>
        /// 头部抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _HeaderContent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the left button over the header sets the Selected state and passes the
            // mouse event args to OnHeaderClick subscribers.
            VisualStateManager.GoToState(this, "Selected", true);
            if (OnHeaderClick != null)
            {
                OnHeaderClick(this, e);
            }
        }

        private void _Toggle_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked already reflects the click, so checked means open and unchecked means
            // close. IsChecked.Value assumes a two-state toggle.
            if (_Toggle.IsChecked.Value)
            {
                OpenPopup();
            }
            else
            {
                ClosePopup();
            }
        }

        /// <summary>
        /// 打开弹窗
        /// </summary>
        private void OpenPopup()
        {
            // Items are cleared and rebuilt on every open, so the menu mirrors the current Items.
            // Each item must be a NodeBase: its Name becomes the menu text, and the item itself
            // becomes the menu item's DataContext for ClickEx handlers to read.
            _Menu.Items.Clear();
            foreach (var item in this.Items)
            {
                var mi = new MenuItem();
                mi.Header = ((NodeBase)item).Name;
                mi.DataContext = item;
                // Handlers are attached only if ClickEx has subscribers at the moment the menu
                // opens. ClickEx is added before mi_Click, so subscribers run before the popup
                // closes.
                if (ClickEx != null)
                {
                    mi.Click += ClickEx;
                    mi.Click += new RoutedEventHandler(mi_Click);
                }

                _Menu.Items.Add(mi);
            }
            this.ContextMenu.IsOpen = true;    
        }

        void mi_Click(object sender, RoutedEventArgs e)
        {
            ClosePopup();
        }
        
        /// <summary>
        /// Closes the popup and marks the mouse event handled, so it does not reach the controls
        /// beneath.
        /// </summary>
        private void HandleOverlayMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ClosePopup();
            e.Handled = true;
        }

        /// <summary>
        /// 关闭弹框
        /// </summary>
        private void ClosePopup()
        {
            // The visual state resets first, then the menu closes and the toggle unchecks, which
            // keeps toggle and menu consistent whichever path triggered the close.
            VisualStateManager.GoToState(this, "Normal", true);
            this.ContextMenu.IsOpen = false;
            _Toggle.IsChecked = false;
        }

        #endregion

        #region Dependcy Properties

        public object Header
        {
            get { return (object)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        /// <summary>
        /// This is the static change callback for HeaderProperty. It forwards the new and old
        /// values to the instance overload of the same name.
        /// </summary>
        private static void OnHeaderProperty(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ListMenuItem)o).OnHeaderProperty(e.NewValue, e.OldValue);
        }
        public void OnHeaderProperty(object newvalue, object oldvalue)
        {
           
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        #endregion
    }
}
