/*
 * Holds database summary strings and an optional map of custom name/value pairs, copied from a
 * native object by CopyFromUnmanagedObject and exposed read-only. The == operator compares the
 * eight strings ordinally and the custom maps by content, and both Equals and != are defined
 * through it. ToString writes the eight strings in a fixed order, followed by each custom pair.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Collections.Generic;
    using EvnoTec.ZaldeLix.Colors;
    using EvnoTec.ZaldeLix.Runtime;
    using System.Collections;
    using System.Text;

    [Wrapper("ZcDbDatabaseSummaryInfo")]
    public partial struct DatabaseSummaryInfo
    {
        internal string m_author;

        internal string m_comments;

        /// <summary>
        /// May be null; EqualCustom, ToString and CustomProperties each treat null as having no
        /// custom map.
        /// </summary>
        internal Dictionary<string, string> m_custom;

        internal string m_hyperlinkBase;

        internal string m_keywords;

        internal string m_lastSavedBy;

        internal string m_revisionNumber;

        internal string m_subject;

        internal string m_title;

        internal static DatabaseSummaryInfo CopyFromUnmanagedObject(
            IntPtr unmanagedPointer
          )
        {
          // The copy itself is done by the constructor that takes the native pointer.
          DatabaseSummaryInfo ret
              = new DatabaseSummaryInfo(unmanagedPointer);
          return ret;
        }

        /// <summary>
        /// Two nulls count as equal and exactly one null as unequal. Otherwise, equal counts plus
        /// every key of a being found in b with an ordinally equal value means both hold the same
        /// pairs; e.g. {k:"1"} against {k:"1 "} fails at the value check.
        /// </summary>
        static private bool EqualCustom(
          Dictionary<string, string> a,
          Dictionary<string, string> b)
        {
          if ((a == null) != (b == null))
            return false;
          if (a != null)
          {
            if (a.Count != b.Count)
              return false;
            foreach (KeyValuePair<string, string> pair in a)
            {
              if (!b.ContainsKey(pair.Key))
                return false;
              if (string.CompareOrdinal(b[pair.Key], pair.Value) != 0)
                return false;
            }
          }
          return true;
        }

        public override bool Equals(Object obj)
        {
          // Null, and values of any other type, give false without reaching ==.
          if (!(obj is DatabaseSummaryInfo))
            return false;
          DatabaseSummaryInfo other = (DatabaseSummaryInfo)obj;
          return this == other;
        }

        // forces GetHashCode() to remove warning
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(DatabaseSummaryInfo a, DatabaseSummaryInfo b)
        {
          // Ordinal comparison is case-sensitive, ignores culture and treats two null strings as
          // equal; e.g. titles "Plan" and "plan" make the structs unequal.
          return string.CompareOrdinal(a.m_title, b.m_title) == 0 &&
              string.CompareOrdinal(a.m_subject, b.m_subject) == 0 &&
              string.CompareOrdinal(a.m_author, b.m_author) == 0 &&
              string.CompareOrdinal(a.m_keywords, b.m_keywords) == 0 &&
              string.CompareOrdinal(a.m_comments, b.m_comments) == 0 &&
              string.CompareOrdinal(a.m_lastSavedBy, b.m_lastSavedBy) == 0 &&
              string.CompareOrdinal(a.m_revisionNumber, b.m_revisionNumber) == 0 &&
              string.CompareOrdinal(a.m_hyperlinkBase, b.m_hyperlinkBase) == 0 &&
              EqualCustom(a.m_custom, b.m_custom);
        }

        public static bool operator !=(DatabaseSummaryInfo a, DatabaseSummaryInfo b)
        {
          return !(a == b);
        }

        public string ToString(IFormatProvider provider)
        {
          // Output is "(", the eight strings separated by commas, "(", one "(key,value)" per
          // custom pair, then "))". E.g. all strings "a" with pair k=v gives
          // "(a,a,a,a,a,a,a,a((k,v)))", and with no map it gives "(a,a,a,a,a,a,a,a())". Null
          // strings print as empty.
          object[] args = new object[8];
          args[0] = m_title;
          args[1] = m_subject;
          args[2] = m_author;
          args[3] = m_keywords;
          args[4] = m_comments;
          args[5] = m_lastSavedBy;
          args[6] = m_revisionNumber;
          args[7] = m_hyperlinkBase;
          StringBuilder sb = new StringBuilder();
          sb.AppendFormat(provider, "({0},{1},{2},{3},{4},{5},{6},{7}(",
              args);
          object[] args2 = new object[2];
          Dictionary<string, string> dic = m_custom;
          if (dic != null)
          {
            foreach (KeyValuePair<string, string> pair in dic)
            {
              args2[0] = pair.Key;
              args2[1] = pair.Value;
              sb.AppendFormat(provider, "({0},{1})", args2);
            }
          }
          sb.Append("))");
          return sb.ToString();
        }

        // Returns a string which depends on current culture
        public override string ToString()
        {
          return ToString(null);
        }

        public string Title
        {
          get
          {
            return m_title;
          }
        }

        public string Author
        {
          get
          {
            return m_author;
          }
        }

        public string Comments
        {
          get
          {
            return m_comments;
          }
        }

        public string HyperlinkBase
        {
          get
          {
            return m_hyperlinkBase;
          }
        }

        public string Keywords
        {
          get
          {
            return m_keywords;
          }
        }

        public string LastSavedBy
        {
          get
          {
            return m_lastSavedBy;
          }
        }

        public string RevisionNumber
        {
          get
          {
            return m_revisionNumber;
          }
        }

        public string Subject
        {
          get
          {
            return m_subject;
          }
        }

        public IDictionaryEnumerator CustomProperties
        {
            get
            {
                Dictionary<string, string> dic = m_custom;
                // Gives null rather than an empty enumerator when no map is stored; otherwise the
                // enumerator walks the stored dictionary itself and yields DictionaryEntry items.
                return (dic == null) ? null : (IDictionaryEnumerator)dic.GetEnumerator();
            }
        }
    }
}
