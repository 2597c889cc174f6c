/*
 * Shows a row of radio buttons, one for each KRFlag in the AddDataContext list, with each button
 * in its own grid column. Whenever a different list is assigned, the property-changed callback
 * notes which flags were checked and then rebuilds all columns and buttons. It binds each button's
 * command to the view-model property named by RealClickCommandName, passing the flag as the
 * command parameter. It then restores the earlier checks, or falls back to KRFlag.默认. The style
 * cache and the command name are static, so all instances share them.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    /// <summary>
    /// KRFlagButton.xaml 的交互逻辑
    /// </summary>
    public partial class KRFlagButton : UserControl
    {
        /// <summary>
        /// Filled by the first successful lookup of the HyperlinkButton resource and then reused
        /// for every button of every instance; while no such resource is found, the lookup runs
        /// again for each new button.
        /// </summary>
        private static Style EditButtonStyle = null;
        /// <summary>
        /// The callback runs only when a different list object is assigned, so adding items to the
        /// current list does not rebuild the buttons.
        /// </summary>
        public static readonly DependencyProperty AddDataContextProperty =
            DependencyProperty.Register("AddDataContext", typeof(List<KRFlag>), typeof(KRFlagButton), new UIPropertyMetadata(new List<KRFlag>(), OnAddDataContextPropertyChanged));

        public KRFlagButton()
        {
            InitializeComponent();
        }

        public List<KRFlag> AddDataContext
        {
            get
            {
                return (List<KRFlag>)GetValue(AddDataContextProperty);
            }
            set
            {
                SetValue(AddDataContextProperty, value);
            }
        }

        /// <summary>
        /// Shared by all instances; set to FlagCommand on the first build while it is null or
        /// empty, and used as the binding path into each button's DataContext.
        /// </summary>
        public static string RealClickCommandName { get; set; }

        private static void OnAddDataContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            KRFlagButton control = d as KRFlagButton;

            if (e.NewValue != e.OldValue)
            {
                //保存之前选中的对象
                var checkedFlags = new List<KRFlag>();
                // Each button's ToolTip holds its flag, so the tooltip text is parsed back into
                // the enum to remember which buttons were checked before everything is cleared.
                foreach (var item in control.test.Children)
                {
                    if (item is RadioButton)
                    {
                        if ((item as RadioButton).IsChecked.Value)
                        {
                            var resultString = (item as RadioButton).ToolTip.ToString();
                            checkedFlags.Add((KRFlag)Enum.Parse(typeof(KRFlag), resultString));
                        }
                    }
                }
                control.test.Children.Clear();
                control.test.ColumnDefinitions.Clear();
                // A null list just leaves the control empty.
                var list = e.NewValue as List<KRFlag> ?? new List<KRFlag>();

                foreach (var item in list)
                {
                    var column = new ColumnDefinition();
                    // A default GridLength sizes each column to fit its button.
                    column.Width = new GridLength();
                    control.test.ColumnDefinitions.Add(column);
                }
                int index = 0;
                foreach (var item in list)
                {
                    RadioButton flagButton = new RadioButton();
                    flagButton.Margin = new Thickness(5);
                    flagButton.ToolTip = item;
                    flagButton.Content = item;

                    flagButton.SetValue(Grid.ColumnProperty, index);
                    control.test.Children.Add(flagButton);

                    // The lookup runs after the button is added to the grid, so the resource
                    // search can climb through the control's ancestors.
                    if (EditButtonStyle == null)
                    {
                        object value = flagButton.TryFindResource("HyperlinkButton");
                        if (value is Style)
                        {
                            EditButtonStyle = value as Style;
                        }
                    }

                    if (EditButtonStyle != null)
                    {
                        flagButton.Style = EditButtonStyle;
                    }

                    // The binding has no Source, so it resolves against the DataContext the button
                    // inherits.
                    Binding buttonCommandBinding = new Binding();
                    if (string.IsNullOrEmpty(RealClickCommandName))
                    {
                        RealClickCommandName = "FlagCommand";
                    }
                    buttonCommandBinding.Path = new System.Windows.PropertyPath(RealClickCommandName);
                    flagButton.SetBinding(Click.CommandProperty, buttonCommandBinding);
                    flagButton.SetValue(Click.CommandParameterProperty, item);

                    //缓存中，默认或选中的
                    if (checkedFlags.Count() == 0 && item == KRFlag.默认)
                    {
                        // If nothing was checked before, as on the first build, the KRFlag.默认
                        // button starts checked; otherwise the previously checked flags are
                        // checked again, and buttons sharing one parent grid act as a single radio
                        // group.
                        flagButton.IsChecked = true;
                    }
                    if (checkedFlags.Contains(item))
                    {
                        flagButton.IsChecked = true;
                    }
                    index++;
                }
            }
        }

        private static void OnClickCommandNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                RealClickCommandName = (string)e.NewValue;
            }
        }
    }
}
