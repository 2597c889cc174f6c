/*
 * A Freezable holding one object-valued dependency property, Data, which XAML can set or bind and
 * then read back from where the proxy is declared.
 */
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class BindingProxy : Freezable
    {

        /// <summary>
        /// Freezable calls this to make a blank instance whenever the proxy is cloned, so it must
        /// return this same type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public object Data {
            get { return (object)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
        public static readonly DependencyProperty DataProperty =
         DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
