using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial struct DatabaseSummaryInfo
    {
        /// <summary>
        /// Copies every field and custom property of the native summary info.
        /// </summary>
        internal unsafe DatabaseSummaryInfo(IntPtr unmanagedPointer)
        {
            // Every text field is copied into a managed string, so the struct holds no reference
            // to the native summary info after construction.
            ZcDbDatabaseSummaryInfo* p = (ZcDbDatabaseSummaryInfo*)unmanagedPointer.ToPointer();
            m_author = new string(Module1.SummaryInfoAuthor(p));
            m_comments = new string(Module1.SummaryInfoComments(p));
            m_hyperlinkBase = new string(Module1.SummaryInfoHyperlinkBase(p));
            m_keywords = new string(Module1.SummaryInfoKeywords(p));
            m_lastSavedBy = new string(Module1.SummaryInfoLastSavedBy(p));
            m_revisionNumber = new string(Module1.SummaryInfoRevisionNumber(p));
            m_subject = new string(Module1.SummaryInfoSubject(p));
            m_title = new string(Module1.SummaryInfoTitle(p));
            m_custom = new Dictionary<string, string>();
            int count = Module1.SummaryInfoNumCustomInfo(p);
            for (int i = 0; i < count; i++)
            {
                // If two indices carry the same key, the later one overwrites the earlier value.
                m_custom[new string(Module1.SummaryInfoCustomKey(p, i))] = new string(Module1.SummaryInfoCustomValue(p, i));
            }
        }
    }
}
