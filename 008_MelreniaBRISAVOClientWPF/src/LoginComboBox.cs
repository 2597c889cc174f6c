/*
 * A ComboBox whose MaxLength dependency property (default 20) is copied to the template's editable
 * text box each time the control gets focus, which limits how many characters the login field
 * accepts.
 */
using System.Windows.Controls;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// 登录界面专用，解决登录界面可以输入的字符数大小;
    /// </summary>
    public class LoginComboBox : ComboBox
    {
        public static readonly DependencyProperty MaxLengthProperty;

        static LoginComboBox()
        {
            MaxLengthProperty = DependencyProperty.Register("MaxLength",
                typeof(int),
                typeof(LoginComboBox), new UIPropertyMetadata(20));

            // WPF then looks up a theme style keyed by LoginComboBox instead of using the ComboBox
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LoginComboBox), new FrameworkPropertyMetadata(typeof(LoginComboBox)));
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            TextBox txt = (TextBox)this.GetTemplateChild("PART_EditableTextBox");
            // GetTemplateChild returns null when the template has not been applied or has no part
            // with this name.
            if (txt != null)
            {
                // The value is copied only on focus, so a change to MaxLength takes effect the
                // next time the control gets focus.
                txt.MaxLength = MaxLength;
            }
        }

        /// <summary>
        /// 设置最大长度
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
    }
}
