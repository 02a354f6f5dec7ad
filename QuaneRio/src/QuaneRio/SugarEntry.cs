/*
 * Represents one remote SugarSync file or folder by its https URL and loads its details through
 * ISugarSync only when asked. The first read of any metadata property fetches and caches the
 * entry's XML, and the first read of Children fetches the folder's listing and wraps each listed
 * ref as a new entry. Each fetch blocks on the task's Result. Cached info is never fetched again;
 * RefreshChildren reloads only the child list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuaneRio.Social.SugarSync.Api;

namespace QuaneRio
{
    public class SugarEntry
    {
        XElement m_info;
        ISugarSync m_api;
        List<SugarEntry> m_children;
        String m_dsid = string.Empty;

        #region construct

        public SugarEntry(String dsid, ISugarSync api)
        {
            string postfix = @"/contents";
            m_dsid = dsid;

            if (dsid.EndsWith(postfix))
                m_dsid = dsid.Replace(postfix, string.Empty);


            postfix = @"/contents?type=file";
            if (dsid.EndsWith(postfix))
                m_dsid = dsid.Replace(postfix, string.Empty);



            postfix = @"/contents?type=folder";
            if (dsid.EndsWith(postfix))
                m_dsid = dsid.Replace(postfix, string.Empty);

            m_api = api;
            // The check runs on the stripped URL, before the api null check.
            if (!m_dsid.StartsWith("https"))
                throw new ArgumentException(string.Format("SugarEntry wrong arg:{0}", m_dsid));
            if (null == m_api)
                throw new ArgumentNullException("SugarEntry api null");
        }
        #endregion


        public String Url
        {
            get { return m_dsid; }
        }


        public XElement Info
        {
            get
            {
                // First access costs one blocking request; later reads return the cached element.
                if (null == m_info)
                    m_info = m_api.GetFolderInfoSync(m_dsid).Result;
                return m_info;
            }
        }

        public String Parent
        {
            get { return (Info.Element("parent") != null) ? Info.Element("parent").Value : string.Empty; }
        }

        public bool presentOnServer
        {
            get
            {
                // Folders always report false; files need a presentOnServer child whose text is
                // exactly "true".
                return IsFile? (Info.Element("presentOnServer") != null&&Info.Element("presentOnServer").Value.Equals("true")):false;
            }
        }

        public String Name
        {
            // Throws if the XML has no displayName child.
            get { return Info.Element("displayName").Value; }
        }

        public DateTime LastModified
        {
            // A missing lastModified gives DateTime.MinValue, and a missing size gives 0 below.
            get { return (Info.Element("lastModified") != null) ? DateTime.Parse(Info.Element("lastModified").Value) : DateTime.MinValue; }
        }

        public bool IsFile
        {
            get { return Info.Name.LocalName.Equals("file"); }
        }

        public long Size
        {
            get { return (Info.Element("size")!=null)? long.Parse(Info.Element("size").Value):0; }
        }

        public void RefreshChildren()
        {
            m_children = null;
            // Reading Children right away refetches the list at once instead of on the next read.
            var tem = Children;
        }

        public List<SugarEntry> Children
        {
            get
            {
                // Files have no children, so callers get null here, not an empty list.
                if (IsFile)
                    return null;

                if (null == m_children)
                {
                    m_children = new List<SugarEntry>();

                    var info = m_api.GetFolderCollectionSync(m_dsid).Result;

                    foreach (var v in info.Elements())
                        m_children.Add(new SugarEntry(v.Element("ref").Value, m_api));
                }

                return m_children;
            }
        }


    }
}
