/*
 * A single shared instance passes back, forward, refresh and navigate calls to the frame of the
 * application's first window, which must be a MainWindow. Navigation first looks in the frame's
 * resources for an entry keyed by the Uri's string, and navigates to that object instead of the
 * Uri when it finds one.
 */
using System;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.SDT;
using System.Windows;
using Melrenia.BRISAVO.Client.SDT.Views;

namespace Melrenia.BRISAVO.Client.SDT.Service
{
    /// <summary>
    /// 浏览器导航控制器
    /// </summary>
    public sealed class NavigatService
    {

        private Frame frame
        {
            get
            {
                // Looked up again on each access. If Windows[0] is not a MainWindow, the cast
                // yields null and reading frame throws.
                return (Application.Current.Windows[0] as MainWindow).frame;
            }
        }

        public static readonly NavigatService navigatService = new NavigatService();
        public static NavigatService Instance
        {
            get
            {
                return navigatService;
            }
        }

        public void GoBack()
        {
            frame.GoBack();
        }

        public void GoForward()
        {
            frame.GoForward();
        }

        public bool Navigate(Uri source)
        {
            if (frame.Resources[source.ToString()] != null)
                return frame.Navigate(frame.Resources[source.ToString()]);
            return frame.Navigate(source);
        }

        public bool Navigate(Uri source, object extraData)
        {
            // The extra data is stored in the frame's Tag before either branch navigates.
            frame.Tag = extraData;
            if (frame.Resources[source.ToString()] != null)//如果是第四个参数找到，则第一个参数Uri 应该是打开外部网址
            {
               // The cached entry is replaced by a fresh AppBrowserViewPage, so each call
               // navigates to a new page object.
               frame.Resources[source.ToString()] = new  AppBrowserViewPage();//查看引用http://www.wpftutorial.net/MemoryLeaks.html questions2 回答
              return  frame.Navigate(frame.Resources[source.ToString()], extraData);
            }
            else
            {
                return frame.Navigate(source, extraData);
            }

        }

        public void Refresh()
        {
            frame.Refresh();
        }

    }
}
