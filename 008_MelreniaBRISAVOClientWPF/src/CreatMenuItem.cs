/*
 * Builds one home-menu MenuItem from a header, height, tag and padding, with an optional icon.
 * When a shell view model is given, the item's IsEnabled is bound to one of its properties, whose
 * path comes from a string-table lookup, through a NotConvert converter.
 */
using System;
using System.Windows.Controls;
using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.WPF.Common.Converters;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using System.Windows;
using System.Windows.Markup;

namespace Melrenia.BRISAVO.Client.WPF
{
	public  class CreatMenuItem
	{
		private Image _Image;

		public Image Image
		{
			get { return _Image; }
			set { _Image = value; }
		}
		private MenuItem _MenuItem;

		public MenuItem MenuItem
		{
			get { return _MenuItem; }
			set { _MenuItem = value; }
		}
		//生成首页菜单按钮
        public CreatMenuItem(string Header, string IconUrl, string Tag, int Height, Thickness paddingThickness, ShellViewModel ShellVM)
		{
			MenuItem = new MenuItem();
			MenuItem.Header = Header;
			MenuItem.Height = Height;
			MenuItem.Tag = Tag;
			MenuItem.Padding = paddingThickness;
			// With a null ShellVM, IsEnabled is left unbound and keeps its default.
			if(ShellVM != null)
			{
				System.Windows.Data.Binding myBind = new System.Windows.Data.Binding();
				myBind.Source = ShellVM;
				myBind.Path = new PropertyPath(StringTable.B1FpjgPvQ(8032));
				myBind.Converter = new NotConvert();
				MenuItem.SetBinding(MenuItem.IsEnabledProperty, myBind);
			}
			Image = new Image();
			// The Image is created even for a blank or whitespace IconUrl, so the Image property
			// is never null after construction. In that case it has no source and is not attached
			// as the item's icon.
			if(!string.IsNullOrWhiteSpace(IconUrl))
			{
				// new Uri(string) needs an absolute URI, so a relative or malformed IconUrl throws
				// UriFormatException here.
				System.Windows.Media.Imaging.BitmapImage bmp = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconUrl));
				Image.Source = bmp;
				MenuItem.Icon = Image;
			}
		}
	}
}
