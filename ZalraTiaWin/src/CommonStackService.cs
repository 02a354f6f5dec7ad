/*
 * Gives derived readers a stack of DFDContext entries in which the top entry stands for the
 * current parent element level.
 */
using System.Collections.Generic;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// 带有堆栈的读取设备
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public abstract class CommonStackService : DeserializerBase
    {
        /// <summary>
        /// 构造带有记录元素名和ID堆栈的文件类型识别器
        /// </summary>
        /// <param name="parent"></param>
        public CommonStackService(IDeserializer parent)
            : base(parent)
        {
        }


        /// <summary>
        /// 存储父元素上下文的栈 栈顶为当前层次元素(父元素节点)
        /// </summary>
        public Stack<DFDContext> ElementClsAndIdStack
        {
            get
            {
                // Creating the stack on first access means this property never returns null; a new
                // instance starts with an empty stack that fills only as callers push onto it.
                if (null == m_eidStack)// 根节点
                    m_eidStack = new Stack<DFDContext>();
                return m_eidStack;
            }
        }

        /// <summary>栈  存储元素上下文
        /// </summary>
        protected Stack<DFDContext> m_eidStack;
    }
}
