/*
 * Builds a WPF MenuItem from header, height, tag and padding, optionally binds its enabled state
 * to the view model's IsLoad through NotConvert, and adds an icon loaded from a URL; callers read
 * the finished control from MenuItem.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using Melrenia.BRISAVO.Client.WPF.Common.Converters;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    public class CreatMenuItem
    {
        public CreatMenuItem(string Header, string IconUrl, string Tag, int Height, Thickness paddingThickness, ShellViewModel ShellVM)
        {
            this.MenuItem = new System.Windows.Controls.MenuItem();
            this.MenuItem.Header = Header;
            this.MenuItem.Height = Height;
            this.MenuItem.Tag = Tag;
            this.MenuItem.Padding = paddingThickness;
            // With no view model, no binding is set and the item keeps WPF's default enabled
            // state.
            if (null != ShellVM)
            {
                Binding isEnableBinding = new Binding();
                isEnableBinding.Source = ShellVM;
                isEnableBinding.Path = new PropertyPath("IsLoad");
                isEnableBinding.Converter = new NotConvert();
                this.MenuItem.SetBinding(System.Windows.Controls.MenuItem.IsEnabledProperty, isEnableBinding);
            }
            // The Image is always created, but it becomes the Icon only when IconUrl is not blank.
            this.Image = new System.Windows.Controls.Image();
            if (!string.IsNullOrWhiteSpace(IconUrl))
            {
                // Uri(string) expects an absolute URI, so a relative path throws
                // UriFormatException here.
                BitmapImage bmp = new BitmapImage(new Uri(IconUrl));
                this.Image.Source = bmp;
                this.MenuItem.Icon = this.Image;
            }
        }

        public System.Windows.Controls.Image Image { get; set; }

        public System.Windows.Controls.MenuItem MenuItem { get; set; }
    }
}
