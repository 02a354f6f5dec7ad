using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace ZwRibbonBase
{
    /// <summary>
    /// Messages passed between the customization panels.
    /// </summary>
    public enum MsgType
    {
        SELECTEDITEM_CHANGED,
        UCW_REFRESH_MENUTREE,
        UCW_RIBBON_END,
        CUW_CUW_BEGIN,
        CUW_CUW_END,
        ZW_NAME_CAHNGED,
        REFRESH_TOOLITEM,
        MT_ADDTREENODE,
        MT_FIND,
        MT_FINDCOMMAND,
        MT_TREESELECTED,
        MT_UPDATE,
        MT_UPDATED,
        Msg_CUI_CmdNameUpdated,
        Msg_CUI_CommandIconUpdate,
        Msg_CUI_DataIsDirty,
        Msg_CUI_NameUpdated,
        Msg_CUI_Notify_CommandNameChanged,
        Msg_CUI_Notify_PanelNameChanged,
        Msg_CUI_Notify_PanelTextChanged,
        Msg_CUI_TextUpdated,
        Msg_Cmd_Script_XML_AddSeparatedLine_Signal,
        Msg_Cmd_Script_XML_DelGroup,
        Msg_Cmd_Script_XML_NewGroup,
        Msg_Cmd_Script_XML_SortCmd,
        Msg_Cmd_Script_XML_Update,
        Msg_Cmd_Search_Command,
        Msg_Cmd_Search_Lisp,
    }

    /// <summary>
    /// A panel that sends messages through the centre and receives the ones it subscribed to.
    /// </summary>
    public interface IZwWpfMsg
    {
        void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);
        void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);
        void OnMessage(MsgType nId, object wParam, object lParam);
    }

    /// <summary>
    /// Delivers each message to the subscribers of its type, in the order they subscribed; a
    /// message with a target goes to that subscriber only. SendMessage delivers at once,
    /// PostMessage later on the calling thread's dispatcher.
    /// </summary>
    public class CWpfMessageCenter
    {
        private Dictionary<MsgType, List<IZwWpfMsg>> m_Subscribers = new Dictionary<MsgType, List<IZwWpfMsg>>();

        public void SubscribeMsg(IZwWpfMsg pWnd, MsgType nId)
        {
            List<IZwWpfMsg> lst;
            if (!m_Subscribers.TryGetValue(nId, out lst))
            {
                lst = new List<IZwWpfMsg>();
                m_Subscribers.Add(nId, lst);
            }
            if (!lst.Contains(pWnd))
            {
                lst.Add(pWnd);
            }
        }

        public void UnSubscribeMsg(IZwWpfMsg pWnd, MsgType nId)
        {
            List<IZwWpfMsg> lst;
            if (m_Subscribers.TryGetValue(nId, out lst))
            {
                lst.Remove(pWnd);
            }
        }

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            List<IZwWpfMsg> lst;
            if (!m_Subscribers.TryGetValue(nId, out lst))
            {
                return;
            }
            // A handler may subscribe or unsubscribe while the message goes round.
            foreach (IZwWpfMsg wnd in lst.ToArray())
            {
                if (oTarget == null || oTarget == wnd)
                {
                    wnd.OnMessage(nId, wParam, lParam);
                }
            }
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => SendMessage(sender, oTarget, nId, wParam, lParam)));
        }
    }
}
