/*
 * Adapts the XML serializer base so that it writes into one entry of a ZIP archive, by handing it
 * a ZipStreamOutputer as its Writer. The constructors build that outputer from the stream, the
 * entry name, the encoding and an optional buffer size, so the outputer's rules apply. A null
 * stream or empty entry name throws, and the buffer size is clamped. The class reports its
 * terminal as a ZIP stream of XML and itself as not a container. It refuses encoding changes once
 * the base class reports that writing has started.
 */
using ZalraTiaWin;
using ZwBase.Metadata;
using ZwBase;
using ZalraTia;
using ICSharpCode.SharpZipLib.Zip;

namespace WelroVex
{
    /// <summary>
    /// ZIP压缩格式的序列化器
    /// </summary>
    [ProgramInfo("SamRivers", "0.1")]
    public class ZipXMLStreamSerializer : XMLSerializerBase
    {
        /// <summary>
        /// Zip压缩的XML序列化输出器
        /// </summary>
        private ZipStreamOutputer m_outputer;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="compresser">Zip输出流</param>
        /// <param name="entry">实体</param>
        /// <param name="encoding">编码</param>
        public ZipXMLStreamSerializer(ZipOutputStream compresser, string entry, System.Text.Encoding encoding)
        {
            m_outputer = new ZipStreamOutputer(compresser, entry, encoding);

            // Null is skipped because the outputer's Encoding setter throws on null; the outputer
            // then keeps its Unicode default.
            if (null != encoding)
            {
                m_outputer.Encoding = encoding;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="compresser">Zip输出流</param>
        /// <param name="entry">实体</param>
        /// <param name="encoding">编码</param>
        /// <param name="bufSize">缓冲区大小</param>
        public ZipXMLStreamSerializer(ZipOutputStream compresser, string entry, System.Text.Encoding encoding, int bufSize)
        {
            m_outputer = new ZipStreamOutputer(compresser, entry, encoding, bufSize);

            if (null != encoding)
            {
                m_outputer.Encoding = encoding;
            }
        }

        #region 特性
        /// <summary>
        /// 写入器对象
        /// </summary>
        protected override IOutputer Writer
        {
            get
            {
                return m_outputer;
            }
        }

        /// <summary>
        /// 序列化器的终结端类型
        /// </summary>
        public override TerminalType Terminal
        {
            get
            {
                return TerminalType.TYPE_ZIP_STREAM_XML;
            }
        }

        /// <summary>
        /// Zip序列化器非容器类型
        /// </summary>
        public override bool IsContainer
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region 新增特性

        public override System.Text.Encoding Encoding
        {
            get
            {
                return m_outputer.Encoding;
            }
            set
            {
                // Blocked once writing starts because the outputer's writer has already taken its
                // encoding, so a change would not reach the output.
                if (IsWritingStarted)
                {
                    throw new IllogicalOperationException(this.GetType().FullName, "Encoding(set)",
                        "'Encoding' field Can not be modified while writing");
                }

                // A null value passes the check above and is then rejected by the outputer with
                // InvalidOperationException.
                m_outputer.Encoding = value;
            }
        }
        #endregion
    }
}
