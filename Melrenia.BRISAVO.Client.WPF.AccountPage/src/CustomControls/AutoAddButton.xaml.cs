/*
 * User control that shows a list of strings as a row of hyperlink-styled radio buttons in the grid
 * named test, one auto-width column per item. When AddDataContext receives a new list, the
 * callback records which buttons were checked and rebuilds every button. It binds each button to a
 * command found by name on the data context, with the item's name as parameter, and re-checks the
 * buttons whose names survive. The command name is held in a static property shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    /// <summary>
    /// AutoAddButton.xaml 的交互逻辑
    /// </summary>
    public partial class AutoAddButton : UserControl
    {
        /// <summary>
        /// Shared by all instances; looked up from the first button that can find the
        /// HyperlinkButton resource and reused afterwards.
        /// </summary>
        private static Style EditButtonStyle = null;

        public AutoAddButton()
        {
            InitializeComponent();
        }

        private string alertText = "";

        #region Data

        /// <summary>
        /// 标识依赖属性，如果修改该属性需要同时修改此依赖属性的注册时指定的名称
        /// </summary>
        public static readonly DependencyProperty AddDataContextProperty = DependencyProperty.Register("AddDataContext", typeof(List<string>),   typeof(AutoAddButton), new UIPropertyMetadata(new List<string>(), OnAddDataContextPropertyChanged));

        public List<string> AddDataContext
        {
            get { return (List<string>)GetValue(AddDataContextProperty); }
            set { SetValue(AddDataContextProperty, value); }
        }

        public string AlertText
        {
            get { return alertText; }
            // Also pushes the text straight into the txt element.
            set { alertText = value; txt.Text = value; }
        }

        public bool IfTruncateString { get; set; }

        public static string RealClickCommandName { get; set; }

        private static void OnAddDataContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AutoAddButton uc = d as AutoAddButton;
            // Reference comparison: assigning a new list rebuilds the buttons even if its contents
            // are equal, while adding to the current list does not run this callback.
            if (e.NewValue != e.OldValue)
            {
                List<string> selected = new List<string>();

                string cityname;
                int count;

                foreach (var item in uc.test.Children)
                {
                    if (item is RadioButton)
                    {
                        if ((item as RadioButton).IsChecked.Value)
                        {
                            cityname = (item as RadioButton).ToolTip.ToString();
                            // Strips the final "(...)" suffix from the tooltip: for "Beijing(12)"
                            // the last split part is "12)" with count 3, and Substring(0, 11 - 3 -
                            // 1) gives "Beijing". A string with no '(' gives a negative length and
                            // throws.
                            count = cityname.Split('(')[cityname.Split('(').Length - 1].Length;
                            selected.Add(cityname.Substring(0, cityname.Length - count - 1));
                        }   
                    }
                }

                // Old buttons and columns are removed only after their checked state has been
                // captured above.
                uc.test.Children.Clear();
                uc.test.ColumnDefinitions.Clear();

                // The new value is a List<string>; null is treated as an empty list.
                List<string> list = e.NewValue as List<string> ?? new List<string>();

                foreach (string item in list)
                {
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.Width = GridLength.Auto;
                    uc.test.ColumnDefinitions.Add(columnDefinition);
                }

                int n = 0;

                foreach (string t in list)
                {
                    RadioButton rbtn = new RadioButton();
                    rbtn.Margin = new Thickness(5);
                    rbtn.ToolTip = t;
                    
                    if (t.Contains("全部"))
                    {
                        rbtn.Content = t;
                    }
                    else
                    {
                        rbtn.Content = t;
                    }

                    // Column n matches the nth auto column added above, so the buttons line up
                    // left to right in list order.
                    rbtn.SetValue(Grid.ColumnProperty, n);

                    uc.test.Children.Add(rbtn);

                    #region RadioButton绑定方法

                    if (EditButtonStyle == null)
                    {
                        object resource = rbtn.TryFindResource("HyperlinkButton");
                        if (resource is Style)
                        {
                            EditButtonStyle = resource as Style;
                        }
                    }

                    if (EditButtonStyle != null)
                    {
                        rbtn.Style = EditButtonStyle;
                    }

                    System.Windows.Data.Binding b = new System.Windows.Data.Binding();
                    // The binding has no source, so it resolves the command name against the
                    // button's inherited DataContext; "GroupCommand" is written into the static
                    // property when none is set.
                    if (string.IsNullOrEmpty(RealClickCommandName))
                    {
                        RealClickCommandName = "GroupCommand";
                    }
                    b.Path = new PropertyPath(RealClickCommandName);
                    rbtn.SetBinding(Microsoft.Practices.Prism.Commands.Click.CommandProperty, b);

                    count = t.Split('(')[t.Split('(').Length - 1].Length;
                    string cName = t.Substring(0, t.Length - count - 1);
                    // The parameter is the name without its "(...)" suffix, the same form used for
                    // the saved selection.
                    rbtn.SetValue(Microsoft.Practices.Prism.Commands.Click.CommandParameterProperty, cName);
                    
                    // With nothing previously selected, an item containing 全部 starts checked;
                    // otherwise the saved names are re-checked. The buttons share one parent and
                    // no group name, so WPF keeps at most one checked, and the last one set wins.
                    if (selected.Count() == 0 && t.Contains("全部"))
                    {
                        rbtn.IsChecked = true;
                    }

                    if (selected.Contains(cName))
                    {
                        rbtn.IsChecked = true;
                    }

                    #endregion

                    n++;
                }
            }
        }

        static void OnClickCommandNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                // Writing the static name affects only the bindings made in later rebuilds of any
                // instance.
                AutoAddButton.RealClickCommandName = (string)e.NewValue;
            }
        }

        #endregion
    }
}
