/*
 * Keeps an ordered list of distinct, non-empty file strings. Add drops null or empty input and
 * anything HasFile already finds, where matching ignores case under the current culture, so
 * "A.txt" added after "a.txt" is skipped.
 */
using System;
using System.Collections.Generic;

namespace WelroVex
{
    public class FileList
    {
        private List<String> m_files = new List<String>();

        public FileList()
        {
        }

        public void Add(String file)
        {
            if (String.IsNullOrEmpty(file))
                return;

            if (HasFile(file))
                return;

            m_files.Add(file);
        }

        public String[] ToArray()
        {
            return m_files.ToArray();
        }

        public Boolean HasFile(String file)
        {
            if (String.IsNullOrEmpty(file))
                return false;

            foreach (String _file in m_files)
            {
                if (String.IsNullOrEmpty(_file))
                    continue;

                if (_file.Equals(file, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the backing list itself, not a copy, so items added through it skip Add's empty
        /// and duplicate checks.
        /// </summary>
        public List<String> List
        {
            get { return m_files; }
        }

    }
}
