/*
 * Stores one help topic and offers event-handler-shaped methods that push it to, or pop the
 * current topic from, the ribbon wrapper's help context.
 */
#region  using

using System;

#endregion

namespace RaltaRen
{
    /// <summary>
    /// 填写直接使用F1快捷件弹出帮助对话框
    /// </summary>
    public class RibbonMenuHelpEventCallBack
    {
        /// <summary>
        /// 填写帮助文档的主题
        /// </summary>
        string m_strHelpTopic;

        public RibbonMenuHelpEventCallBack(string strHelpTopic)
        {
            m_strHelpTopic = strHelpTopic;
        }

        /// <summary>
        /// 显示指定的帮助
        /// </summary>
        public void pushHelp(object sender, EventArgs e)
        {
            // Sends the topic captured at construction; sender and e are ignored.
            ZwRibbonControls.CuiRibbon.wrapperObj.applyHelpContext(m_strHelpTopic);
        }

        /// <summary>
        /// 使帮助所指向的名称向上回溯一层
        /// </summary>
        public void popHelp(object sender, EventArgs e)
        {
            // Does not use the stored topic, so it pops whatever context is current.
            ZwRibbonControls.CuiRibbon.wrapperObj.popHelpContext();
        }
    }
}
