/*
 * Writes text into a single entry of a SharpZipLib ZipOutputStream supplied by the caller, through
 * a StreamWriter created on first use. Construction checks the stream, builds the ZipEntry from
 * the entry name and clamps the buffer size. The entry is opened with PutNextEntry only when the
 * first non-empty string arrives, and the writer is created at that moment from the encoding and
 * buffer size current then. Flush pushes buffered text into the ZIP stream, Close does nothing,
 * and Dispose releases the writer and drops the entry. Encoding must therefore be set before
 * writing, and Flush or Dispose must run before the archive is finished, or buffered text never
 * reaches it.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

using ZwBase;
using ZwBase.Metadata;
using ZalraTiaWin;
using Encoding = System.Text.Encoding;

namespace WelroVex
{
    /// <summary>
    /// ZIP压缩包输出器
    /// </summary>
    [ProgramInfo("SamRivers", "0.1")]
    public class ZipStreamOutputer : OutputBase, IDisposable
    {
        #region 数据
        /// <summary>
        /// Zip压缩输出流
        /// </summary>
        private ZipOutputStream m_compresser;

        /// <summary>
        /// 当前条目
        /// </summary>
        private ZipEntry m_entry;

        #region 缓冲区
        /// <summary>
        /// 流写入器
        /// </summary>
        private StreamWriter m_writer;

        /// <summary>
        /// 最小缓冲区大小
        /// </summary>
        private static readonly int m_iMinBufSize = 65536;
        /// <summary>
        /// 最大缓冲区大小
        /// </summary>
        private static readonly int m_iMaxBufSize = 1048576;
        /// <summary>
        /// Starts at the minimum; the BufferSize setter replaces it during construction.
        /// </summary>
        private int m_iBufSize = m_iMinBufSize;
        #endregion

        /// <summary>
        /// 是否是刚刚开始
        /// </summary>
        private bool m_bVeryBegining = true;

        /// <summary>
        /// 写入编码
        /// </summary>
        private Encoding m_encoding = Encoding.Unicode;

        #endregion
        #region 构造&初始化
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="compresser">Zip压缩输出流对象</param>
        /// <param name="entry">实体目录</param>
        /// <param name="encoding">写入编码</param>
        /// <param name="bufSize">缓冲区大小</param>
        private void Init(ZipOutputStream compresser, string entry, Encoding encoding, int bufSize)
        {
            // The stream is checked first so that a bad call fails before the entry or buffer
            // fields are set.
            if (null == compresser)
            {
                throw new InvalidArgException(this.GetType().FullName, "ZipStreamOutputer",
                    "null zip output stream object"
                    );
            }

            m_compresser = compresser;

            // The Entry setter throws on a null or empty name, so construction fails for those
            // too.
            Entry        = entry;
            BufferSize   = bufSize;

            // A null encoding keeps the Unicode default instead of failing, unlike the public
            // Encoding setter.
            if (null != encoding)
            {
                m_encoding   = encoding;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="compresser">Zip压缩输出流对象</param>
        /// <param name="entry">实体目录</param>
        /// <param name="encoding">写入编码</param>
        public ZipStreamOutputer(ZipOutputStream compresser, string entry, Encoding encoding)
        {
            // Passing 0 makes BufferSize fall back to its 65536 minimum.
            Init(compresser, entry, encoding, 0);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="compresser">Zip压缩输出流对象</param>
        /// <param name="entry">实体目录</param>
        /// <param name="encoding">写入编码</param>
        /// <param name="bufSize">缓冲区大小</param>
        public ZipStreamOutputer(ZipOutputStream compresser, string entry, Encoding encoding, int bufSize)
        {
            Init(compresser, entry, encoding, bufSize);
        }
        #endregion

        #region 缓冲区大小
        /// <summary>
        /// 缓冲区大小
        /// </summary>
        public int BufferSize
        {
            get
            {
                return m_iBufSize;
            }
            protected set
            {
                // Values at or below 65536 (including 0 and negatives) become 65536, and values
                // above 1048576 become 1048576. Others round down to a multiple of 64: 100000 / 64
                // = 1562, and 1562 * 64 = 99968.
                if (value <= m_iMinBufSize)
                {
                    m_iBufSize = m_iMinBufSize;
                    return;
                }
                else if (value > m_iMaxBufSize)
                {
                    m_iBufSize = m_iMaxBufSize;
                    return;
                }

                // 调节到合适的值
                m_iBufSize = (value / 64) * 64;
            }
        }

        #endregion

        #region 输出进入

        /// <summary>
        /// 实体目录
        /// </summary>
        public string Entry
        {
            get
            {
                return (null == m_entry ? null : m_entry.Name);
            }
            protected set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new System.InvalidOperationException("entry directory should never be null");
                }

                // Only builds the ZipEntry object; it is added to the archive on the first
                // non-empty OutputString call.
                m_entry = new ZipEntry(value);
            }
        }

        #endregion

        #region 文本编码
        /// <summary>
        /// 写入器编码
        /// </summary>
        public override System.Text.Encoding Encoding
        {
            get
            {
                return m_encoding;
            }
            set
            {
                if (null == value)
                {
                    throw new System.InvalidOperationException("encoding can not be null");
                }

                // Has no effect once the writer exists, because the writer captured the encoding
                // when it was created.
                m_encoding = value;
            }
        }

        #endregion

        #region 生成写入器
        /// <summary>
        /// 流写入器
        /// </summary>
        private StreamWriter Writer
        {
            get
            {
                if (null == m_compresser)
                {
                    throw new System.InvalidOperationException("you must specify a zip output stream before outputting");
                }

                // Created once on first access and then reused, so BufferSize and Encoding are
                // read only at this point.
                if (null == m_writer)
                {
                    m_writer = new StreamWriter(m_compresser, m_encoding, BufferSize);
                }

                return m_writer;
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// 输出字符串
        /// </summary>
        /// <param name="str">待输出字符串</param>
        public override void OutputString(string str)
        {
            // Returns before the first-call branch, so a run of empty strings never opens the
            // entry.
            if (string.IsNullOrEmpty(str))
            {
                return;
            }

            // 判断当前是否是刚开始
            if (m_bVeryBegining)
            {
                // Cleared at once so that PutNextEntry runs only once for this outputer.
                m_bVeryBegining = false;

                // m_entry can be null here only after Dispose, because the Entry setter rejects
                // empty names.
                if (null == m_entry)
                {
                    throw new LogicalException(this.GetType().FullName, "OutputString",
                        "you must specify the entry before outputting"
                        );
                }

                // The entry must be open before any bytes reach the ZIP stream, which is why this
                // comes before the first Writer access.
                m_compresser.PutNextEntry(m_entry);
            }

            // 以指定的编码方式写入字符串
            Writer.Write(str);
        }

        /// <summary>
        /// 刷新写入器
        /// </summary>
        public override void Flush()
        {
            // Pushes the buffered characters into the ZIP stream; does nothing before the entry
            // has been opened.
            if (m_bVeryBegining)
            {
                return;
            }

            Writer.Flush();
        }

        /// <summary>
        /// 关闭写入器
        /// </summary>
        public override void Close()
        {
            // 根据容易接受成都原则，此方法将被禁用
            // 只能通过销毁对象才能关闭此流
        }

        #region 析构

        #region IDisposable 成员

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing a StreamWriter also closes the stream it wraps, so this closes the
                // ZipOutputStream passed in. If nothing was ever written, the writer is null and
                // the stream stays open.
                if (null != m_writer)
                {
                    m_writer.Dispose();
                    m_writer = null;
                }
                // If nothing had been written yet, a later OutputString now throws
                // LogicalException instead of opening the entry.
                m_entry = null;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
