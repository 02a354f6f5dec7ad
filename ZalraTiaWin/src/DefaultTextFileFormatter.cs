using System.Collections.Generic;
using System.Text;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// 默认文本文件转化
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public class DefaultTextFileFormatter : TextFileFormatter
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DefaultTextFileFormatter()
        {
        }

        /// <summary>
        /// 构造文本文件默认格式化器
        /// </summary>
        /// <param name="tt">终端类型</param>
        public DefaultTextFileFormatter(ZalraTia.TerminalType tt)
        {
            m_tt = tt;
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="parent">父构造器类型</param>
        /// <param name="reader">读取器</param>
        /// <param name="hint">判断类型的文本信息</param>
        /// <param name="tt">终端类型</param>
        public DefaultTextFileFormatter(InputTextFileFormatterContainer parent, IInputer reader, string hint, TerminalType tt)
            : base(parent, reader, hint)
        {
            m_tt = tt;
        }

        /// <summary>
        /// 处理每个元素的转化 需要按文档提供的方法进行读取和加载
        /// </summary>
        /// <param name="doc">被处理的文档</param>
        /// <param name="cls">输出参数 元素的类型</param>
        /// <param name="id">输出参数 元素的ID 
        /// 如果为null，将有上层处理，自动产生一个唯一的reasonable ID</param>
        /// <param name="parentId"></param>
        /// <param name="name">输出参数 元素的名字</param>
        /// <param name="nssymble">输出参数 元素名的前缀</param>
        /// <param name="ns">输出参数 元素名前缀的命名空间定义</param>
        /// <param name="atts">输出参数 元素的属性值对序列 以nssymble:name="value"的方式提供</param>
        /// <param name="value">输出参数 元素的值</param>
        public override void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name, out string nssymble, out string ns, out Dictionary<string, string> atts, out string value)
        {
            cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null;
            atts = null;
            // The first call emits a section element named by the hint and parented to the
            // container root. Its generated id becomes the parent of the record read next.
            if (m_bFirstRead)
            {// 第一次生成一个根节点
                m_bFirstRead = false;
                cls = sRootClassName;
                name = Hint;
                parentId = Parent.RootID; // 查询器负责了转化
                id = doc.GenerateReasonableId();
                m_parentOfSecondLevel = id;
                return;
            }

            // if since a {{empty line}} means a record, this algorithm also apt to other records that contains {{empty line}}
            StringBuilder sb = new StringBuilder(1024);
            string strLine;
            do
            {
                strLine = Reader.ReadLine();
                // A newline constant is appended after every line, including the terminating empty
                // or null line. For example, reading "a", "b", "" gives "a", newline, "b",
                // newline, newline. This means sb is never empty.
                sb.Append(strLine + Constan.s_strNewLine);
            }
            while (false == string.IsNullOrEmpty(strLine));

            // Each section therefore yields exactly one record: everything up to the first empty
            // line or the end of input. After that, the container picks a formatter again.
            IsEOS = true; // in this default text formatter, simple treat the lines up to an empty line as a element
            m_bFirstRead = true; // the container reuses this instance for the next section
            if (sb.Length > 0)
            {
                cls = sFormatterItemName;
                // Records hang under the section element made on the first call, not under the
                // container root.
                parentId = m_parentOfSecondLevel; // attention !!! now parent is not the root id anymore!!!
                value = sb.ToString();
            }
        }

        /// <summary>
        /// return the terminal is known
        /// </summary>
        public override TerminalType Terminal
        {
            get
            {
                return m_tt;
            }
        }

        /// <summary>
        /// separated validator factory
        /// </summary>
        public override IValidatorFactory CustomVF
        {
            get
            {
                // Returning null keeps the document's saved validator factory active while this
                // formatter runs.
                return null;
            }
        }

        /// <summary>
        /// root element class
        /// </summary>
        public static readonly string sRootClassName = "ZwDefaultFormatter";
        /// <summary>
        /// item class
        /// </summary>
        public static readonly string sFormatterItemName = "default_formatter_item";

        private bool m_bFirstRead = true;
        private TerminalType m_tt = TerminalType.Unknown;
        private string m_parentOfSecondLevel;
    }
}
