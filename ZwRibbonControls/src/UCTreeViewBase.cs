/*
 * Tree view base whose SendMessage and PostMessage forward to the shared message center and whose
 * OnMessage ignores every message; derived controls override these virtual methods to react.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    public class UCTreeViewBase : TreeView, IZwWpfMsg
    {
        #region IZwWpfMsg Members
        public virtual void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void OnMessage(MsgType nId, object wParam, object lParam)
        {

        }
        #endregion

        /// <summary>
        /// Read once when each instance is created.
        /// </summary>
        protected ZwRibbonBase.CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
    }
}
