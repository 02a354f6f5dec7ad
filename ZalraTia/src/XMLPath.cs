using System;
using System.Collections.Generic;

using ZwBase.Metadata;

namespace ZalraTia
{
    /// <summary>
    /// Path of an element: the names from the root down to it, written joined by '\', such as
    /// "Profiles\Default\Config\Template".
    /// </summary>
    [ProgramInfo("AlexSample", "0.1")]
    public class XMLPath : IDisposable
    {
        private List<string> m_parts;

        public XMLPath(string path)
        {
            m_parts = new List<string>();
            if (string.IsNullOrEmpty(path))
                return;
            foreach (string part in path.Trim(Constan.s_strPathSpliter[0]).Split(Constan.s_strPathSpliter[0]))
                m_parts.Add(part);
        }

        internal XMLPath(IEnumerable<string> parts)
        {
            m_parts = new List<string>(parts);
        }

        public int Depth
        {
            get { return m_parts.Count; }
        }

        public string GetAt(int index)
        {
            return m_parts[index];
        }

        /// <summary>
        /// Changes this path and returns it.
        /// </summary>
        public XMLPath SetAt(int index, string part)
        {
            m_parts[index] = part;
            return this;
        }

        /// <summary>
        /// Returns a changed copy and leaves this path as it is.
        /// </summary>
        public XMLPath SetAtConst(int index, string part)
        {
            return new XMLPath(m_parts).SetAt(index, part);
        }

        /// <summary>
        /// A copy without the first part; an empty path gives an empty path.
        /// </summary>
        public XMLPath RemoveFirst()
        {
            return new XMLPath(m_parts.Count > 0 ? m_parts.GetRange(1, m_parts.Count - 1) : m_parts);
        }

        /// <summary>
        /// A copy without the last part; an empty path gives an empty path.
        /// </summary>
        public XMLPath RemoveLast()
        {
            return new XMLPath(m_parts.Count > 0 ? m_parts.GetRange(0, m_parts.Count - 1) : m_parts);
        }

        /// <summary>
        /// Same parts in the same order, compared case-sensitively.
        /// </summary>
        public bool IsEqualTo(XMLPath path)
        {
            if (null == path || path.Depth != Depth)
                return false;
            for (int i = 0; i < Depth; i++)
            {
                if (!string.Equals(m_parts[i], path.m_parts[i], StringComparison.Ordinal))
                    return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return IsEqualTo(obj as XMLPath);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return string.Join(Constan.s_strPathSpliter, m_parts);
        }

        public void Dispose()
        {
            m_parts.Clear();
        }
    }
}
