/*
 * Writes text to a file through a StreamWriter that is created lazily. The file name and encoding
 * are set first. The first write, flush, close or NewLine access opens FileName through the
 * ZwWinBase file helper and wraps the stream with the current encoding. Setting Encoding disposes
 * any open writer, so the next access opens the file again with the new encoding. Dispose releases
 * the writer and clears both the name and the encoding.
 */
using System;
using System.Text;
using System.IO;

namespace ZalraTiaWin
{
    class FileStreamOutputer : OutputBase, IDisposable
    {
        /// <summary>
        /// FileName stays empty here, so it must be set before any output, because Writer opens
        /// FileName on first use.
        /// </summary>
        public FileStreamOutputer(Encoding encoding)
        {
            m_encoding = encoding;
        }
        public FileStreamOutputer(string path, Encoding encoding)
        {
            this.FileName = path;
            m_encoding = encoding;
        }
        /// <summary>
        /// Both the getter and the setter go through Writer, so even reading NewLine opens the
        /// file.
        /// </summary>
        public override string NewLine
        {
            set
            {
                Writer.NewLine = value;
            }
            get
            {
                return Writer.NewLine;
            }
        }
        public override Encoding Encoding
        {
            set
            {
                m_encoding = value;
                // Closing and dropping the writer makes the next Writer access open the file again
                // with the new encoding.
                if (null != m_writer) m_writer.Dispose();
                m_writer = null;
            }
            get
            {
                return m_encoding;
            }
        }
        public string FileName
        {
            set
            {
                // A null path is ignored and the previous name is kept, rather than an exception
                // being thrown.
                if (null == value)
                    return;
                // Relative paths are resolved before validation, so the stored name is always
                // absolute.
                if (ZwWinBase.FileSystem.Path.IsRelativePath(value))
                    value = ZwWinBase.FileSystem.Path.GetAbsolutePath(value);

                // The directory part and the file-name part are checked against separate
                // invalid-character sets. The first offending character found is named in the
                // InvalidArgException.
                string sDirectoryName = Path.GetDirectoryName(value);
                char[] aInvalidPath = Path.GetInvalidPathChars();
                foreach (char c in aInvalidPath)
                {
                    if (-1 != sDirectoryName.IndexOf(c))
                    {
                        string str = ("file path should not contains character: \"");
                        str += c;
                        str += "\"";
                        throw new ZwBase.InvalidArgException(GetType().FullName, "FileName(set)", str);
                    }
                }

                string sFileName = Path.GetFileName(value);
                char[] aInvalidChar = Path.GetInvalidFileNameChars();
                foreach (char c in aInvalidChar)
                {
                    if (-1 != sFileName.IndexOf(c))
                    {
                        string str = ("File name should not contains character: \"");
                        str += c;
                        str += "\"";
                        throw new ZwBase.InvalidArgException(GetType().FullName, "FileName(set)", str);
                    }
                }
                m_fileName = value;
            }
            get
            {
                return m_fileName;
            }
        }
        protected StreamWriter Writer
        {
            get
            {
                if (null == m_writer)
                {
                    // This runs only while m_writer is null, that is, on first use or after
                    // Encoding has dropped the writer. Later calls reuse the same writer.
                    FileStream stream = ZwWinBase.FileSystem.File.CreateFile(FileName);
                    m_writer = new StreamWriter(stream, m_encoding);
                }
                return m_writer;
            }
        }
        #region ===  OutputBase 抽象函数实现  ===
        public override void OutputString(string str)
        {
            Writer.Write(str);
        }
        public override void OutputLine(string str)
        {
            Writer.WriteLine(str);
        }
        public override void Flush()
        {
            Writer.Flush();
        }
        public override void Close()
        {
            Writer.Close();
        }
        #endregion
        #region === IDisposable函数  ===
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path releases anything; with false nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != m_writer) m_writer.Dispose();
                m_writer = null;
                m_fileName = null;
                m_encoding = null;
            }
        }
        #endregion
        private StreamWriter m_writer;
        private string m_fileName = string.Empty;
        /// <summary>
        /// Both constructors overwrite this default with their encoding argument.
        /// </summary>
        private Encoding m_encoding = Encoding.Default;
    }
}
