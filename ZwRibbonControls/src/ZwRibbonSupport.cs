using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonSupport
{
    /// <summary>
    /// Base of the commands the ribbon buttons run.
    /// </summary>
    public class ZwSysCommand : RibbonCommand
    {
    }

    /// <summary>
    /// A group of the App+ catalogue; it becomes one group of the App+ tab.
    /// </summary>
    public class ZwAppGroup
    {
        public string localPath;
        public string Name;
        public string label;
        public string Reversion;
        public string tid;
        public List<ZwAppData> m_GroupItems = new List<ZwAppData>();
    }

    /// <summary>
    /// An add-on of the App+ catalogue; it becomes one button of its group.
    /// </summary>
    public class ZwAppData
    {
        public string localPath;
        public ZwAppGroup m_parent;
        public string Name;
        public string Summary;
        public string Reversion;
        public int ClickNum;
        public string AuthorSite;
        public string Industry;
        public string Update;
        public string Country;
        public string Author;
        public string sid;
        public string Label;
        public string sImagePath;
        public List<ZwAppProperty> m_Attrbutes = new List<ZwAppProperty>();
    }

    public class ZwAppProperty
    {
        public string Label;
        public string Value;
        public string DataType;
    }

    /// <summary>
    /// Window showing the page of an App+ add-on or group in a web browser.
    /// </summary>
    public class ZwAppPlusWnd : Window
    {
        public object data;

        /// <summary>
        /// An add-on's page is its author's site; a group has none, so its window shows no page.
        /// </summary>
        public void NavigateByIE()
        {
            ZwAppData app = data as ZwAppData;
            ZwAppGroup group = data as ZwAppGroup;
            Title = app != null ? app.Name : (group != null ? group.label : string.Empty);
            WebBrowser browser = new WebBrowser();
            Content = browser;
            Uri uri;
            if (app != null && Uri.TryCreate(app.AuthorSite, UriKind.Absolute, out uri))
            {
                browser.Navigate(uri);
            }
            Show();
        }
    }
}
