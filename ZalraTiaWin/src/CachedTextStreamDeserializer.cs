using ZwBase;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// 字节流转化器
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public abstract class CachedTextStreamDeserializer : CommonStackService
    {

        /// <summary>
        /// buffer size of a block
        /// </summary>
        public const int s_bufferSize = 1024;

        /// <summary>
        /// 构造内存流对象
        /// </summary>
        public CachedTextStreamDeserializer()
            : base(null)
        {
        }

        /// <summary>
        /// 构造一个文本到xml的转化器
        /// </summary>
        /// <param name="parent">构造器类型</param>
        public CachedTextStreamDeserializer(IDeserializer parent)
            : base(parent)
        {
        }

        /// <summary>
        /// EndOfStream has special definition : block has been fetched that the buffer has been filled yet
        /// </summary>
        public override bool IsEOS
        {
            // The stream counts as ended only when the buffer is used up and the reader is at its
            // end. With no reader at all it always reports the end.
            get 
            {
                if (null == Reader)
                    return true;
                if (m_bufPos <= m_bufValidPos)
                    return false;
                return Reader.EndOfStream;
            }
        }

        /// <summary>
        /// 读取下一块
        /// </summary>
        /// <returns></returns>
        protected bool ReadNextBlock()
        {
            if (IsEOS)
                return false;
            if (null == m_buf)
                m_buf = new char[s_bufferSize];
            // ReadBlock returns a count, so the valid position is the last filled index. For
            // example, 1024 chars read gives 1023, and 0 chars read gives -1.
            m_bufValidPos = Reader.ReadBlock(m_buf, 0, s_bufferSize) - 1;
            m_bufPos = 0;
            return true;
        }

        /// <summary>
        /// 读取下一块 如果失败 抛出异常
        /// </summary>
        protected void ReadNextBlockWithAlert()
        {
            // This is reached only when IsEOS already holds, so reading past the end throws
            // instead of returning false.
            if (false == ReadNextBlock())
                throw new LogicalException(GetType().FullName, "ReadNextBlockWithAlert", "attempt to read after EOF flag");
        }

        /// <summary>
        /// need to read next block
        /// </summary>
        /// <returns>need to read</returns>
        protected bool NeeadReadNextBlock()
        {
            // A new block is needed once the position has run past the last valid index.
            return m_bufPos > m_bufValidPos || null == m_buf;
        }

        /// <summary>
        /// 读取下一块如有必要
        /// </summary>
        protected void ReadNextBlockWithAlertIfNeeded()
        {
            if (NeeadReadNextBlock())
                ReadNextBlockWithAlert();
        }

        /// <summary>
        /// 缓存
        /// </summary>
        protected char[] m_buf;
        /// <summary>读取元素的时候, 一次读入一块, 保存在缓存区域中
        /// 每次构造方法需要的元素读取完了之后，显示当前的缓存位置
        /// </summary>
        protected int m_bufPos;

        /// <summary>
        /// the pos where is end of buffer is valid char
        /// it is different while it has reached EOF
        /// </summary>
        protected int m_bufValidPos;
    }
}
