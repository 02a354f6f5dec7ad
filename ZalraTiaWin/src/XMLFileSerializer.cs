/*
 * Serializes a document tree as XML into a disk file through a FileStreamOutputer, exposed to the
 * base class through the overridden Writer property. The outputer is created when a file name is
 * given, or lazily on first Writer access without one. It receives the current encoding, which
 * starts as Encoding.Default. Encoding and file name may only change before writing starts.
 */
using System;
using System.Text;

using ZalraTia;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    /// <summary>
    /// XML文件序列化器。
    /// 用于将文档树中的数据写到文件中。
    /// </summary>
    [ProgramInfo("AuthorOne", "0.1")]
    public class XMLFileSerializer
        : XMLSerializerBase
    {
        //写输出器
        private FileStreamOutputer m_writer = null;
        //编码
        private Encoding m_encoding = Encoding.Default;

        public XMLFileSerializer()
        {
        }

        //参数：[IN]磁盘文件名(包含完整路径) 
        public XMLFileSerializer(string fname)
        {
            InitializeFileName(fname);
        }
        //参数：[IN]编码
        public XMLFileSerializer(System.Text.Encoding encoding)
        {
            m_encoding = encoding;
        }

        //参数：[IN]磁盘文件名(包含完整路径) [IN]编码
        public XMLFileSerializer(System.Text.Encoding encoding, string fname)
        {
            // The encoding is set before InitializeFileName so the new outputer is created with it
            // rather than with Encoding.Default.
            m_encoding = encoding;
            InitializeFileName(fname);
        }
        //输出器
        protected override IOutputer Writer
        {
            get
            {
                // Without a file name no outputer exists yet, so one is created with the current
                // encoding on first use.
                if (m_writer == null) 
                {
                    m_writer = new FileStreamOutputer(m_encoding);
                }
                return m_writer;
            }
        }

        //是否是容器类
        public override bool IsContainer
        {
            get 
            {
                return false;
            }
        }

        //编码
        public override Encoding Encoding
        {
            get { return m_encoding; }
            set
            {
                if (IsWritingStarted) //是否开始写了
                {
                    throw new ZwBase.IllogicalOperationException("DiskFileXMLSerializer"//实例类名
                                                                 , "Encoding(set)"//属性名(set)
                                                                 //通知内容
                                                                 , "'Encoding' field Can not be modified while writing");
                }
                m_encoding = value;
                // An outputer that already exists is switched to the new encoding as well.
                if (m_writer != null) m_writer.Encoding = m_encoding;
            }
        }

        //磁盘文件名(包含完整路径)
        public string FileName
        {
            get
            {
                // Read from the outputer, so it reflects the name given to the last created
                // FileStreamOutputer.
                return m_writer.FileName;
            }
            set
            {
                if (IsWritingStarted)
                {
                    throw new InvalidOperationException("unable to modify file name field after writing started");
                }
                InitializeFileName(value);
            }
        }
        //释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The outputer is disposed and both fields cleared before the base class releases
                // its own resources.
                if (m_writer != null) m_writer.Dispose();                
                m_writer = null;
                m_encoding = null;
            }
            base.Dispose(disposing);
        }
        //初始化磁盘文件名(包含完整路径)
        protected void InitializeFileName(string fileName)
        {
            // An empty name drops the current outputer; the Writer property will then create one
            // without a file name.
            if (string.IsNullOrEmpty(fileName))
            {
                m_writer = null;
                return;
            }
            m_writer = new FileStreamOutputer(fileName, m_encoding);
        }
    }
    ///////////////////////////////////////////////////////////////
}
