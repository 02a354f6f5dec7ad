using System;
using System.Collections.Generic;
using ZalraTia;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    /// <summary>
    /// 文本文件格式器转化器
    /// </summary>
    /// <example>
    /// <code>
    /// // 以纯文件原始数据为第二层
    /// // std: test.txt
    /// class DefaultTextFileFormatter : TextFileFormatter
    /// {
    ///     public override void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name
    ///        , out string nssymble, out string ns, out Dictionary&lt;string ,string&gt; atts, out string value)
    ///     {
    ///         cls = null; id = null; name = null; nssymble = null; ns = null; parentId = null; value = null;
    ///         atts = new Dictionary&lt;string, string&gt;();
    ///         if (IsEOS)
    ///             return; // return again
    /// 
    ///         string strLine = Reader.ReadLine();
    ///         IsEOS = string.IsNullOrEmpty(strLine);
    ///         if (false == IsEOS)
    ///         {
    ///             cls = s_formatterItemName;
    ///             id = doc.GenerateReasonableId();
    ///             parentId = Parent.RootID;
    ///             value = strLine;
    ///         }
    ///     }
    ///     public static string s_formatterItemName = "raw_text"];
    /// }
    /// 
    /// [...]
    /// 
    /// // std: test.xml
    /// 
    /// &lt;XMLProject ID="P10001"&gt;
    ///   &lt;Node ID="NETDEV_0001"&gt;
    ///     &lt;BlaBla&gt;XXXDefaultContainerTest  has inited.&lt;/BlaBla&gt;
    ///     &lt;raw_text ID="genid_00000000010000000000000000054000000000000002"&gt;This is a default formatter test:&lt;/raw_text&gt;
    ///     &lt;raw_text ID="genid_00000000010000000000000000054001000000000000"&gt;1.read from txt-file with default formatter&lt;/raw_text&gt;
    ///     &lt;!-- % END % --&gt;
    ///     &lt;raw_text ID="genid_00000000010000000000000000054002000000000000"&gt;2.output the results of the reading due to the req&lt;/raw_text&gt;
    ///     &lt;raw_text ID="genid_00000000010000000000000000054003000000000000"&gt;[the results should as same as the input]&lt;/raw_text&gt;
    ///   &lt;/Node&gt;
    /// &lt;/XMLProject&gt;
    /// </code>
    /// </example>
    [ProgramInfo("AuthorTwo", "0.1")]
    public class InputTextFileFormatterContainer : InputFormatterContainer
    {
        /// <summary>构造
        /// </summary>
        /// <param name="filePath">被转化的文件全路径</param>
        /// <param name="formatters">格式器匹配信息</param>
        /// <param name="defFmtType">默认格式器类型</param>
        /// <param name="parent">构造器类型</param>
        /// <param name="rootCls">根元素类型</param>
        /// <param name="rootName">根元素名</param>
        /// <param name="rootNSSymbl">根元素名前缀</param>
        /// <param name="rootNS">根元素名前缀的命名空间定义</param>
        /// <param name="rootAtts">根元素属性</param>
        /// <param name="tt">终端类型</param>
        public InputTextFileFormatterContainer(Regular2Type[] formatters, Type defFmtType, IDeserializer parent, string filePath
            , string rootCls, string rootName, string rootNSSymbl, string rootNS, Dictionary<string, string> rootAtts
            , TerminalType tt)
            : base(formatters, defFmtType,
            parent, rootCls, rootName, rootNSSymbl, rootNS, rootAtts, tt)
        {
            // The file is opened here, at construction, and stays open until Close is called.
            m_inputer = new TextFileInputer(filePath);
        }

        /// <summary>实现TextFileFormatter的接口
        /// </summary>
        protected override IInputer Reader
        {
            // The same inputer is handed on to each selected formatter, so all of them read one
            // shared position in the file.
            get
            {
                return m_inputer;
            }
        }

        /// <summary>实现TextFileFormatter的接口
        /// </summary>
        public override void Close()
        {
            // The input file is closed and the reference dropped before the base restores the
            // document's validator factory. A second Close therefore skips the file.
            if (null != m_inputer)
                m_inputer.Close();
            m_inputer = null;
            base.Close();
        }

        private TextFileInputer m_inputer;
    }
}
