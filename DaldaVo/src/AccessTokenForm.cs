using System;
using System.Windows.Forms;

namespace DaldaVo
{
    /// <summary>
    /// A browser window for a service's sign-in page. When the browser has loaded a page under
    /// endUrl (where the service sends the user back), the callback gets its address and the window
    /// closes.
    /// </summary>
    public class AccessTokenForm : Form
    {
        protected readonly WebBrowser m_browser = new WebBrowser();
        protected readonly string m_endUrl;
        protected readonly Action<Uri> m_callback;

        public AccessTokenForm(string title, string startUrl, string endUrl, Action<Uri> callback)
        {
            m_endUrl = endUrl;
            m_callback = callback;
            Text = title;
            ClientSize = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            m_browser.Dock = DockStyle.Fill;
            m_browser.ScriptErrorsSuppressed = true;
            m_browser.Navigated += OnNavigated;
            m_browser.Navigating += OnNavigating;
            Controls.Add(m_browser);
            m_browser.Navigate(startUrl);
        }

        protected bool IsEnd(Uri url)
        {
            return url != null && url.ToString().StartsWith(m_endUrl, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        protected virtual void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (IsEnd(e.Url))
            {
                m_callback(e.Url);
                Close();
            }
        }
    }

    /// <summary>
    /// Like AccessTokenForm, but the page under endUrl is not loaded: the browser stops at the
    /// redirect and the callback gets its address.
    /// </summary>
    public class AccessTokenFormNoDirect : AccessTokenForm
    {
        public AccessTokenFormNoDirect(string title, string startUrl, string endUrl, Action<Uri> callback)
            : base(title, startUrl, endUrl, callback)
        {
        }

        protected override void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (IsEnd(e.Url))
            {
                e.Cancel = true;
                m_callback(e.Url);
                Close();
            }
        }
    }
}
