/*
 * Mutable builder around a DatabaseSummaryInfo. Each string property reads and writes the matching
 * field of m_value directly. Custom properties can go to m_custom through CustomPropertyTable, or
 * into a separate legacy StringDictionary. The legacy entries reach m_custom only when
 * ToDatabaseSummaryInfo merges them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Summary description for DatabaseSummaryInfoBuilder.
    /// </summary>
    public class DatabaseSummaryInfoBuilder
    {
        /// <summary>
        /// Created on first use by CustomProperties and merged only in ToDatabaseSummaryInfo.
        /// </summary>
        private StringDictionary m_legacy = null;
        private DatabaseSummaryInfo m_value;

        public DatabaseSummaryInfoBuilder(DatabaseSummaryInfo value)
        {
            m_value = value;
        }

        /// <summary>
        /// Leaves m_value at its default.
        /// </summary>
        public DatabaseSummaryInfoBuilder()
        {
        }

        /// <summary>
        /// Creates m_custom if needed and then adds every legacy entry. StringDictionary stores
        /// keys in lower case, so "Client" comes out as "client". A key already in m_custom makes
        /// Dictionary.Add throw ArgumentException, and that includes a second call after legacy
        /// entries were already merged.
        /// </summary>
        public DatabaseSummaryInfo ToDatabaseSummaryInfo()
        {
            if (m_legacy != null)
            {
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }

                foreach (DictionaryEntry de in m_legacy)
                {
                    m_value.m_custom.Add((string)de.Key, (string)de.Value);
                }
            }

            return m_value;
        }

        #region Properties

        public string Author
        {
            get { return m_value.m_author; }
            set { m_value.m_author = value; }
        }

        public string Comments
        {
            get { return m_value.m_comments; }
            set { m_value.m_comments = value; }
        }

        public string HyperlinkBase
        {
            get { return m_value.m_hyperlinkBase; }
            set { m_value.m_hyperlinkBase = value; }
        }

        public string Keywords
        {
            get { return m_value.m_keywords; }
            set { m_value.m_keywords = value; }
        }

        public string LastSavedBy
        {
            get { return m_value.m_lastSavedBy; }
            set { m_value.m_lastSavedBy = value; }
        }

        public string RevisionNumber
        {
            get { return m_value.m_revisionNumber; }
            set { m_value.m_revisionNumber = value; }
        }

        public string Subject
        {
            get { return m_value.m_subject; }
            set { m_value.m_subject = value; }
        }

        public string Title
        {
            get { return m_value.m_title; }
            set { m_value.m_title = value; }
        }

        /// <summary>
        /// Returns the same lazily created dictionary on every call.
        /// </summary>
        [Obsolete("Use CustomPropertyTable instead")]
        public StringDictionary CustomProperties
        {
            get
            {
                if (m_legacy == null)
                {
                    m_legacy = new StringDictionary();
                }
                return m_legacy;
            }
        }

        /// <summary>
        /// Returns the live dictionary inside m_value, creating it if it is null, so edits made
        /// through this table appear in m_value directly.
        /// </summary>
        public IDictionary CustomPropertyTable
        {
            get
            {
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }

                return m_value.m_custom;
            }
        }
    
        #endregion
    }
}
