using System;
using System.Windows.Forms;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// The window in which the user signs the bound Baidu account out of its authorization: it
    /// shows the page at url until the user closes it.
    /// </summary>
    public class BaiduCancleAuth : Form
    {
        public string url;

        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };

        public BaiduCancleAuth()
        {
            Width = 800;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(browser);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(url))
            {
                browser.Navigate(url);
            }
        }
    }
}
