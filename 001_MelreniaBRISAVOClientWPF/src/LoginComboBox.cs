/*
 * A ComboBox subclass that adds an int MaxLength dependency property, with a default of 0x14 (20).
 * Each time the control gets focus, it copies that value onto the editable TextBox in its
 * template, which caps how much text can be typed.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using System.Windows;
    using System.Windows.Controls;

    public class LoginComboBox : ComboBox
    {
        /// <summary>
        /// Backing store for MaxLength. It is registered once in the static constructor, so every
        /// LoginComboBox shares the same metadata and default.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LoginComboBox()
        {
            MaxLengthProperty = DependencyProperty.Register(StringLookup.Lookup.yF4Z8G5TO(0), typeof(int), typeof(LoginComboBox), new UIPropertyMetadata(0x14));
            // Overriding the default style key makes WPF take the control's template from a style
            // keyed on LoginComboBox rather than from the ComboBox one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LoginComboBox), new FrameworkPropertyMetadata(typeof(LoginComboBox)));
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // The template part is fetched by name on every focus, so a MaxLength changed after
            // load still applies at the next focus. A missing part yields null and is skipped, but
            // a part of another type makes the cast throw InvalidCastException.
            TextBox textBox = (TextBox)GetTemplateChild(StringLookup.Lookup.yF4Z8G5TO(22));
            if (textBox != null)
            {
                textBox.MaxLength = this.MaxLength;
            }
        }

        /// <summary>
        /// No property-changed callback is registered, so a new value reaches the text box only
        /// through OnGotFocus.
        /// </summary>
        public int MaxLength
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (int)base.GetValue(MaxLengthProperty);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.SetValue(MaxLengthProperty, value);
            }
        }
    }
}
