/*
 * Adds a MaxLength dependency property, defaulting to 20, to a ComboBox with its own default
 * style. The limit is copied onto the template's editable text box whenever the control gains
 * focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelreNia.BRISAVO.Client.Login
{
    public class LoginComboBox: ComboBox
    {
        static LoginComboBox()
        {
            // The readonly static field can only be assigned here, before any instance reads it.
            MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(LoginComboBox), new UIPropertyMetadata(20));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LoginComboBox), new FrameworkPropertyMetadata(typeof(LoginComboBox)));
        }
     
        #region 公开属性

        public static readonly DependencyProperty MaxLengthProperty;

        /// <summary>
        /// 内容长度限制
        /// </summary>
        public int MaxLength
        {
            get
            {
                return (int)GetValue(MaxLengthProperty);
            }
            set
            {
                SetValue(MaxLengthProperty, value);
            }
        }

        #endregion
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // This template part exists only when the template supplies an editable text box,
            // hence the null check.
            var PART_EditableTextBox = (TextBox)GetTemplateChild("PART_EditableTextBox");
            if (PART_EditableTextBox != null)
            {
                PART_EditableTextBox.MaxLength = MaxLength;
            }
        }
       

    }
}
