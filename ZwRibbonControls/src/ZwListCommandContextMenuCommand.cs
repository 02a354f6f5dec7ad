/*
 * Context menu command for an item in the command list box. The action is fixed by the
 * EnumContextMenu value given to the constructor, and Execute turns it into messages on the shared
 * message center.
 */
using System.Windows.Controls;

using ZwRibbonBase;
using System.Windows.Input;
namespace ZwRibbonControls
{
    /// <summary>
    /// 自定义窗口 -> 命令列表右击事件
    /// </summary>
    public class ZwListCommandContextMenuCommand : RibbonCommand
    {
        private EnumContextMenu m_MenuCommand;
        private ListBoxItem m_item;

        public ZwListCommandContextMenuCommand(EnumContextMenu eCmd, ListBoxItem item)
        {
            m_MenuCommand = eCmd;
            m_item = item;
        }
        #region Overridden ICommand Methods

        public override void Execute(object parameter)
        {
            // With no list item, nothing happens, including for NEWGROUP, which does not use the
            // item.
            if (m_item == null)
                return;
            switch (m_MenuCommand)
            {
                // Sends a new ZwMenuMacro built with true, then an Update message so that
                // listeners refresh.
                case EnumContextMenu.NEWGROUP:
                    {
                        ZwMenuMacro m_MenuMacro = new ZwMenuMacro(true);
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_NewGroup, m_MenuMacro, null);
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_Update, null, null);

                        break;
                    }
                // Sends the list item itself, and unlike the other actions it sends no Update
                // message.
                case EnumContextMenu.DELETEGROUP:
                    {
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_DelGroup, m_item, null);
                    }
                    break;
                // Sends the item's Content rather than the item, then an Update message.
                case EnumContextMenu.SORTCMD:
                    {
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_SortCmd, m_item.Content, null);
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_Update, null, null);
                    }
                    break;
                // The item is first stored in the shared ZwUCHelp.m_CopyNode, so receivers can
                // also read it from there.
                case EnumContextMenu.ADDSEPARATEDLINE:
                    {
                        ZwUCHelp.m_CopyNode = m_item;
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Script_XML_AddSeparatedLine_Signal, ZwUCHelp.m_CopyNode, null);
                    }
                    break;                
                // Any other menu value does nothing.
                default:
                    break;
            }
        }


        #endregion
    }

}
