/*
 * Hosts an embedded WebBrowser that opens the page at RedirectUrlClass.PreventClickUrl with the
 * current user's token appended. The constructor first switches script errors to silent and then
 * starts the load under a busy indicator. LoadCompleted records the loaded Uri, releases the busy
 * state and shows the browser. Whenever the view becomes active and the final segment of the last
 * loaded Uri appears in RedirectUrlClass.ErrorEliminateUrl, the page is opened again. The back and
 * refresh buttons forward to the browser and swallow any exception.
 */
using System;
using System.ComponentModel.Composition;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Navigation;
using System.Windows.Interop;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Reflection;


namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
  public partial class MonitorView : UserControl, IDisposable, IActiveAware
  {

      
      /// <summary>
      /// P/Invoke into WinINet's InternetSetCookie, which writes a cookie into the WinINet store
      /// that the WebBrowser control reads.
      /// </summary>
      [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
      public static extern bool InternetSetCookie(
      string UrlName,
      string CookieName,
      string CookieValue);
      private CookieCollection loginCookie = null;
      private Uri LastLoadedUri { get; set; }

      public MonitorView()
      {
          this.InitializeComponent();

          SuppressScriptErrors(BaiduFengChaoWb, true);
          OpenPreventClick();

      }

      /// <summary>
      /// Writes each cookie's name and value for weburl; a null or empty collection writes nothing.
      /// </summary>
      public void setbrowsercookie(CookieCollection cookies, string weburl)
      {
          if (cookies != null && cookies.Count > 0)
          {
              foreach (Cookie item in cookies)
              {
                  InternetSetCookie(weburl, item.Name, item.Value);
              }
          }
      }

      /// <summary>
      /// 防误点击跳转
      /// </summary>
      private void OpenPreventClick()
      {

          // BeginInvoke runs OpenFengChao on a thread-pool thread, and the callback calls
          // EndInvoke to complete the call. The busy state set here is released in
          // BaiduFengChaoWb_LoadCompleted.
          Func<int> openFengChao = OpenFengChao;
          BusyManager.GoToBusyState("正在打开网页...");
          openFengChao.BeginInvoke(asyncResult =>
          {
              openFengChao.EndInvoke(asyncResult);
          }, null);
      }
      int OpenFengChao()      //后台线程打开界面
      {

          // The WebBrowser may only be touched on the UI thread, so this work is queued to the
          // dispatcher. The browser stays collapsed until LoadCompleted makes it visible again.
          Application.Current.Dispatcher.BeginInvoke(new Action(() =>
          {
              BaiduFengChaoWb.Visibility = System.Windows.Visibility.Collapsed;
              BaiduFengChaoWb.Navigate(RedirectUrlClass.PreventClickUrl + UserInfo.Instance.TokenID);
          }));
          
              return 0;
      }
      private void btnBack_Click(object sender, RoutedEventArgs e)
      {
          try
          {
              // CanGoBack prevents a call with no history; any other exception is ignored.
              if (BaiduFengChaoWb.CanGoBack)
              {
                  BaiduFengChaoWb.GoBack();
              }
          }
          catch (Exception)
          {
          }
          

      }
      private void btnRefresh_Click(object sender, RoutedEventArgs e)
      {
          try
          {
              
              BaiduFengChaoWb.Refresh();
          }
          catch (Exception)
          {               
          }          
      }

      public void Dispose()
      {
          this.BaiduFengChaoWb.Dispose();
      }


      /// <summary>
      /// 抑制WEBBrowser弹出错误
      /// </summary>
      /// <param name="webBrowser"></param>
      /// <param name="hide"></param>
      private void SuppressScriptErrors(WebBrowser webBrowser, bool hide)
      {
          webBrowser.Navigating += new NavigatingCancelEventHandler((sender, e) => {
              // Reflection reaches the private _axIWebBrowser2 field of the WPF WebBrowser to get
              // at its ActiveX object, and setting its Silent property suppresses script error
              // dialogs. This is repeated on every Navigating event. If the field or the object is
              // missing, the handler returns early and no cookie is written either.
              FieldInfo axBrowserField = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
              if (axBrowserField == null) return;
              object axBrowser = axBrowserField.GetValue(webBrowser);
              if (axBrowser == null) return;
              axBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, axBrowser, new object[] { hide });
              // Cookies are written for the target URI just before each navigation goes out.
              setbrowsercookie(loginCookie, e.Uri.AbsoluteUri);
          });
      }




      #region Implementation of IActiveAware
      private bool _isActive;

      /// <summary>
      /// 防误点跳转判断、加载BaiduWebBrowser
      /// </summary>
      public bool IsActive
      {
          get { return _isActive; }
          set
          {
              // The flag is stored before the check, so an exception in the check below does not
              // undo it.
              _isActive = value;
              try
              {
                  if (value)
                  {
                      if (LastLoadedUri != null && RedirectUrlClass.ErrorEliminateUrl.Split(';').Contains(LastLoadedUri.Segments[LastLoadedUri.Segments.Length - 1]))
                      {
                          //防误点重定向，返回错误页面，获取原始Uri并打开
                          OpenPreventClick();
                      }  
                  }
              }
              catch (Exception)
              {
              }
          }
      }

      public event EventHandler IsActiveChanged;
      #endregion



      private void BaiduFengChaoWb_LoadCompleted(object sender, NavigationEventArgs e)
      {
          // Because this records the Uri of each completed load, the activation check always
          // compares against the most recent page.
          LastLoadedUri = e.Uri;
          BusyManager.ReleaseBusyState();
          BaiduFengChaoWb.Visibility = System.Windows.Visibility.Visible;
      }
  }
}
