using System;
using System.Text;

using System.IO;

using ZwBase;
using ZwBase.Metadata;

using ZalraTia;

using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// text file input flow
    /// </summary>
    /// <remarks>
    /// it gets text file as input flow.
    /// it uses Encoding discover result as Encoding property so to direct inner StreamReader's encoding.
    /// </remarks>
    [ProgramInfo("EvdeVio", "0.1")]
    public class TextFileInputer : IInputer, IDisposable
    {
        /// <summary>
        /// file stream for IO
        /// </summary>
        protected FileStream m_filestream;

        /// <summary>
        /// reader in 
        /// </summary>
        protected StreamReader m_reader;

        /// <summary>
        /// path to input text file
        /// </summary>
        protected FileInfo m_fileHelper;

        /// <summary>
        /// encoding of current 
        /// </summary>
        protected Encoding m_encoding = Encoding.Default;

        /// <summary>
        /// apply input path to open stream
        /// </summary>
        /// <param name="filePath">full path to input text file</param>
        public TextFileInputer(string filePath)
        {
            // This runs the FileName setter: the path is made absolute, its existence is checked
            // and the file is opened once to detect the encoding. A missing file makes the
            // constructor throw.
            this.FileName = filePath;
        }

        #region Instance Properties

        /// <summary>
        /// full path of input text file 
        /// </summary>
        public string FileName
        {
            get { return (null == m_fileHelper) ? string.Empty : m_fileHelper.FullName; }

            /// <summary>
            /// init/change input text file to be processed
            /// apply an input to replace former one
            /// </summary>
            set
            {
                // Changing the file is refused once reading has moved the stream past position 0.
                // It is allowed before the first read, or after Close, which nulls the stream.
                if (null != m_filestream && m_filestream.Position != 0)
                {
                    throw new IllogicalOperationException(this.GetType().FullName, "FileName",
                        "unable to modify file name after reading started");
                }

                // Null or empty releases the reader and stream but keeps m_fileHelper. FileName
                // still returns the previous path, and Reader would reopen that file.
                if (null == value || string.Empty == value)
                {
                    if (null != m_reader)
                    {
                        m_reader.Close();
                        m_reader.Dispose();
                        m_reader = null;
                    }
                    if (null != m_filestream)
                    {
                        m_filestream.Dispose();
                        m_filestream = null;
                    }
                    return;
                }

                // to make sure file to open is an absolute path
                if (ZwWinBase.FileSystem.Path.IsRelativePath(value))
                    value = ZwWinBase.FileSystem.Path.GetAbsolutePath(value);

                // A missing file throws before anything is replaced, leaving the current file and
                // streams as they were.
                if (!File.Exists(value))
                {
                    throw new FileNotExistsException(this.GetType().FullName, "FileName", value);
                }

                // The same path keeps the open reader and stream. A different path drops them, so
                // the next Reader access opens the new file.
                if (null == m_fileHelper)
                    m_fileHelper = new FileInfo(value);
                else if (m_fileHelper.FullName != value)
                {
                    m_fileHelper = new FileInfo(value);
                    if (null != m_reader)
                    {
                        m_reader.Close();
                        m_reader.Dispose();
                        m_reader = null;
                    }
                    if (null != m_filestream)
                    {
                        m_filestream.Dispose();
                        m_filestream = null;
                    }
                }

                // The encoding is detected on a separate stream that is closed at once. The
                // reading stream that Reader opens later therefore starts at position 0 with the
                // detected encoding.
                FileStream fsHelpder = m_fileHelper.OpenRead();
                if (null == fsHelpder)
                    throw new InputStreamException(this.GetType().FullName, "FileName", "unable to open file to read");
                else
                {
                    // ==============
                    // get stream encoding(unicode, ascii, etc)
                    // ==============
                    m_encoding = ConvertZwEncoding(ZwBase.Encoding.GetStreamEncoding(fsHelpder));

                    fsHelpder.Close();
                }
            }
        }

        /// <summary>
        /// EOF
        /// </summary>
        public bool EndOfStream { get { return this.Reader.EndOfStream; } }

        /// <summary>
        /// Encoding of file
        /// </summary>
        public Encoding Encoding { get { return m_encoding; } }
        
        /// <summary>
        /// try opened the stream
        /// </summary>
        protected StreamReader Reader
        {
            get
            {
                // try to open
                if (null == m_filestream)
                {
                    // check application logic independent resource status
                    if (null == m_fileHelper)
                    {
                        // This is reachable after Close, which nulls m_fileHelper. Reads throw
                        // until FileName is set again.
                        throw new InvalidOperationException(
                            string.Format("{0}.Reader field get fail: no source file",
                            this.GetType().FullName));
                    }

                    // firstly : open file stream
                    m_filestream = m_fileHelper.OpenRead();
                    // A reader left over without its stream is discarded so that m_reader always
                    // wraps the current m_filestream.
                    if (null != m_reader)
                    {
                        m_reader.Close();
                        m_reader.Dispose();
                        m_reader = null;
                    }

                    // secondly, buildup a text stream upon binary stream
                    m_reader = new StreamReader(m_filestream, this.Encoding);                    
                }

                // return any how
                return m_reader;
            }
        }

        /// <summary>
        /// attribute of file
        /// </summary>
        public long FileSize { get { return (null != m_fileHelper) ? m_fileHelper.Length : 0L; } }

        #endregion

        #region InputTextStream Members

        /// <summary>
        /// read to the tail of stream
        /// </summary>
        /// <returns></returns>
        public string ReadToEnd()
        {
            // EndOfStream and every read go through Reader, so the first of them opens the file.
            return this.Reader.ReadToEnd();
        }

        /// <summary>
        /// read line
        /// </summary>
        /// <returns></returns>
        public string ReadLine()
        {
            return this.Reader.ReadLine();
        }

        /// <summary>
        /// read a chunk of character from input stream
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="idx"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int ReadBlock(char[] buf, int idx, int count)
        {
            // StreamReader.ReadBlock returns fewer than count chars only at the end of the stream,
            // and 0 means nothing is left.
            return this.Reader.ReadBlock(buf, idx, count);
        }

        /// <summary>
        /// release currently attached stream
        /// </summary>
        public void Close()
        {
            // Unlike Dispose, Close also forgets the file. Afterwards FileName returns an empty
            // string and reads throw.
            if (null != m_reader)
            {
                m_reader.Close();
                m_reader.Dispose();
            }
            if (null != m_filestream)
            {
                m_filestream.Dispose();
            }
            m_filestream = null;
            m_reader = null;
            m_fileHelper = null;
        }

        #endregion

        /// <summary>
        /// convert an text encoding into an adeqkuated .net "Internal text encoding namespace" representation
        /// </summary>
        /// <param name="encoding">supposed to be a valid text encoding id</param>
        /// <returns></returns>
        protected static Encoding ConvertZwEncoding(ZwBase.Encoding encoding)
        {
            if (null == encoding)
            {
                throw new InvalidArgException("DiskFileDeserializer", "ConvertZwEncoding", "null encoding 'encoding'");
            }

            // ASCII maps to Encoding.Default, the system ANSI code page, so bytes above 127 are
            // decoded through that code page. Unicode means little-endian UTF-16. Both UTF-32
            // orders map to the little-endian Encoding.UTF32. StreamReader(stream, encoding) still
            // detects byte order marks by default, so a BOM can override this choice.
            if (ZwBase.Encoding.ASCII == encoding)
                return Encoding.Default;
            else if (ZwBase.Encoding.UTF7 == encoding)
                return Encoding.UTF7;
            else if (ZwBase.Encoding.UTF8 == encoding)
                return Encoding.UTF8;
            else if (ZwBase.Encoding.Unicode == encoding)
                return Encoding.Unicode;
            else if (ZwBase.Encoding.BigEndianUTF16 == encoding)
                return Encoding.BigEndianUnicode;
            else if (ZwBase.Encoding.LittleEndianUTF32 == encoding || ZwBase.Encoding.BigEndianUTF32 == encoding)
                return Encoding.UTF32;
            else
                throw new InputStreamException("DiskFileDeserializer", "ConvertZwEncoding", "unkown encoding");
        }

        /// <summary>
        /// convert an text encoding into an adeqkuated .net "Internal text encoding namespace" representation
        /// </summary>
        /// <param name="encoding">supposed to be a valid text encoding id</param>
        /// <returns></returns>
        protected static Encoding ConvertZwEncoding(ZwBase.Encoding.eEncoding encoding)
        {
            ZwBase.Encoding.eEncoding te = encoding;
            // This overload keeps the same mapping as the object overload, so keep both in step.
            // Unknown values throw InputStreamException.
            switch (te)
            {
                case ZwBase.Encoding.eEncoding.ASCII:
                    return Encoding.Default;
                case ZwBase.Encoding.eEncoding.UTF7:
                    return Encoding.UTF7;
                case ZwBase.Encoding.eEncoding.UTF8:
                    return Encoding.UTF8;
                case ZwBase.Encoding.eEncoding.Unicode:
                    return Encoding.Unicode;
                case ZwBase.Encoding.eEncoding.BigEndianUTF16:
                    return Encoding.BigEndianUnicode;
                case ZwBase.Encoding.eEncoding.BigEndianUTF32:
                case ZwBase.Encoding.eEncoding.LittleEndianUTF32:
                    return Encoding.UTF32;
                default:
                    throw new InputStreamException("DiskFileDeserializer", "ConvertZwEncoding", "unkown encoding");
            }
        }

        #region IDispose techs

        /// <summary>
        /// pair with "Closer" method of stream usage pattern, like Writer for file stream
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// release resource that object contains in
        /// </summary>
        /// <param name="disposing">free status</param>
        protected virtual void Dispose(bool disposing)
        {
            // The stream is disposed before the reader. Disposing the StreamReader then closes the
            // already disposed FileStream again, which FileStream tolerates. m_fileHelper is kept,
            // so a later read reopens the same file.
            if (disposing)
            {
                // Dispose managed resources.
                if (null != m_filestream)
                {
                    m_filestream.Dispose();
                    m_filestream = null;
                }
                if (null != m_reader)
                {
                    m_reader.Dispose();
                    m_reader = null;
                }
            }
        }

        #endregion
    }
}
