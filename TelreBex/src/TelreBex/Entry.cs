/*
 * Wraps one WebDAV resource around its DAV: response element, read with XPath for type, size,
 * modification time and href. An Entry made from a path has no element until first use, when
 * Refresh lists the path at depth 1, keeps the matching element as its own and the rest as
 * children. Children are likewise loaded on first access and then cached. Path turns the href into
 * a slash-trimmed path relative to the shared RootPath, and Name derives from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml;
using Common.Logging;
using System.Reflection;

namespace TelreBex
{
    public class Entry
    {
        /// <summary>
        /// Shared by all entries and set by WebDAVDevice.Connect; it must be non-null when Path
        /// first decodes an href.
        /// </summary>
        public static Uri RootPath = null;
        /// <summary>
        /// Contains the WEBDAV xml response
        /// </summary>
        XElement m_selfElement = null;
        /// <summary>
        /// the client that want to access the entry
        /// </summary>
        WebDAVClient m_client = null;

        /// <summary>
        /// Contains the child entries
        /// </summary>
        List<Entry> m_children = null;

        /// <summary>
        /// Static, so it is built once from the first entry's element and reused by every entry to
        /// bind the prefix "d" to the DAV: namespace the XPath queries use.
        /// </summary>
        static XmlNamespaceManager m_namespaceManager = null;
        private XmlNamespaceManager NamespaceManager
        {
            get
            {
                if (m_namespaceManager == null)
                {
                    m_namespaceManager = new XmlNamespaceManager(this.SelfElement.CreateReader().NameTable);
                    m_namespaceManager.AddNamespace("d", "DAV:");
                }
                return m_namespaceManager;
            }
        }

        /// <summary>
        /// relative path
        /// </summary>
        string m_path = string.Empty;

        /// <summary>
        /// Construct a entry given the entry element and the client.
        /// </summary>
        /// <param name="element">entry element</param>
        /// <param name="client">WebDAVClient</param>
        public Entry(XElement element, WebDAVClient client)
        {
            m_selfElement = element;
            m_client = client;
        }

        public Entry(string name, WebDAVClient client)
        {
            if (name == null || client == null)
            {
                // Both arguments are required; the path is trimmed by the Path setter, and the
                // element is fetched later by SelfElement.
                throw new ArgumentNullException("entry null element");
            }
            this.Path = name;
            m_client = client;
        }

        public void Refresh()
        {
            try
            {
                // Depth 1 returns the entry itself plus its direct children in one list.
                var tmp = m_client.ListSync(Path, 1).Result;// list the entry and its direct children
                // Assigned only after the listing succeeds, so a failed request leaves Children
                // null and the next access retries.
                m_children = new List<Entry>();
                foreach (var item in tmp.Elements())
                {
                    var temp = new Entry(item, m_client);
                    // The element whose decoded Path equals this entry's Path is its own; the
                    // SelfElement setter ignores it if an element is already set.
                    if (temp.Path.Equals(Path))
                    {
                        SelfElement = item;
                    }
                    else
                    {
                        m_children.Add(temp);
                    }
                }
                if (m_selfElement == null)
                {
                    Log.Error("asdf");
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Determines if the entry is a file.
        /// </summary>
        public bool IsFile
        {
            get
            {
                var selfElement = this.SelfElement;
                //if self element is not data which deal in Entry function,  get self element from cloud
                var resourceCollection = selfElement.XPathSelectElement("d:propstat/d:prop/d:resourcetype/d:collection", NamespaceManager);
                // A resource is a directory only when its resourcetype contains a collection
                // element; everything else counts as a file.
                return resourceCollection == null;
            }
        }

        public XElement SelfElement
        {
            get
            {
                if (m_selfElement == null)
                {
                    Refresh();
                }
                return m_selfElement;
            }
            set
            {
                // Set once: later values are ignored, so an entry keeps the element it was built
                // with or first refreshed with.
                if (m_selfElement == null)
                {
                    m_selfElement = value;
                }
            }
        }

        public long Size
        {
            get
            {
                var selfElement = this.SelfElement;
                //if self element is not data which deal in Entry function,  get self element from cloud
                var size = selfElement.XPathSelectElement("d:propstat/d:prop/d:getcontentlength", NamespaceManager);
                // A missing or unparseable length reads as 0.
                if (size == null) return 0;

                long ret;
                if (long.TryParse(size.Value, out ret))
                {
                    return ret;
                }

                Log.ErrorFormat("get size format error:{0}", size.Value);
                return 0;
            }
        }
        public string Name
        {
            get
            {
                // Last path segment, so "docs/a.txt" gives "a.txt"; a path without a slash is its
                // own name.
                if (this.Path.Contains('/'))
                    return this.Path.Substring(this.Path.LastIndexOf('/') + 1);
                return this.Path;
            }
        }

        public string RelativePath
        {
            get
            {
                // Returns only the cached path, which stays empty until Path has been read or set.
                return m_path;
            }
        }

        /// <summary>
        /// Path to the entry.
        /// </summary>
        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(m_path))
                {
                    var href = SelfElement.XPathSelectElement("d:href", NamespaceManager);

                    if (href == null)
                    {
                        throw new NullReferenceException("d:href is null");
                    }
                    m_path = href.Value;

                    // Strips the server root in either form: when RootPath's AbsolutePath is
                    // "/dav/", the href "/dav/docs/a.txt" becomes "docs/a.txt" after trimming;
                    // other hrefs are kept whole apart from the trim.
                    if (href.Value.StartsWith(RootPath.AbsoluteUri))
                    {
                        m_path = href.Value.Substring(RootPath.AbsoluteUri.Length);
                    }
                    else if (href.Value.StartsWith(RootPath.AbsolutePath))
                    {
                        m_path = href.Value.Substring(RootPath.AbsolutePath.Length);
                    }

                    m_path = m_path.Trim(new char[] {'/'});
                }

                return m_path;
            }
            set
            {
                var tmp = value.Trim(new char[] { '/' });
                // Trimmed like decoded hrefs, so "/docs/" and "docs" name the same entry.
                if (!m_path.Equals(tmp) && tmp != null)
                {
                    m_path = tmp;
                }
            }
        }

        /// <summary>
        /// The child entries.
        /// </summary>
        public List<Entry> Children
        {
            get
            {
                if (m_children == null)
                {
                    this.Refresh();
                }
                return m_children;
            }
        }

        public DateTime LastModified
        {
            get
            {
                // SelfElement refreshes first, so this is MinValue only when the listing produced
                // no element.
                if (SelfElement == null) {
                    return DateTime.MinValue;
                }
                var lastModified = SelfElement.XPathSelectElement("d:propstat/d:prop/d:getlastmodified", NamespaceManager);
                if (lastModified == null) {
                    return DateTime.MinValue; 
                }
                // DateTime.Parse throws FormatException on a value it cannot read; CompareEntry
                // compares these values to detect modifications.
                return DateTime.Parse(lastModified.Value); 
            }
        }
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
