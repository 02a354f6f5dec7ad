using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Base of the customization panels.
    /// </summary>
    public class ZwUCBase : UserControl
    {
    }

    /// <summary>
    /// Combo box of the ribbon panels: by default closing the drop-down gives the focus back.
    /// </summary>
    public class ComboBoxBase : ComboBox
    {
        protected bool m_bDropDownClosedLostFocus = true;

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (m_bDropDownClosedLostFocus)
            {
                Keyboard.ClearFocus();
            }
        }
    }

    /// <summary>
    /// A node of the customization trees; its header is the node it shows.
    /// </summary>
    public class ZwTreeViewItem : TreeViewItem
    {
        public void Init_WS(INode pNode)
        {
            Header = pNode;
        }

        public void UnInit()
        {
        }

        /// <summary>
        /// True when one of the tree items above this one shows the given panel.
        /// </summary>
        public bool IsInPanel(ZwRibbonPanelSource pPanel)
        {
            for (ZwTreeViewItem item = Parent as ZwTreeViewItem; item != null; item = item.Parent as ZwTreeViewItem)
            {
                if (item.Header == pPanel)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public enum EnumContextMenu
    {
        NEWGROUP,
        DELETEGROUP,
        SORTCMD,
        ADDSEPARATEDLINE,
    }

    /// <summary>
    /// State shared by the customization panels.
    /// </summary>
    public class ZwUCHelp
    {
        public static List<string> m_cuiSearchRecords = new List<string>();
        public static object m_CopyNode;
    }

    /// <summary>
    /// Holds the host's UI wrapper, through which a menu item sets the F1 help context.
    /// </summary>
    public class CuiRibbon
    {
        public static CuiHelpWrapper wrapperObj = new CuiHelpWrapper();
    }
}
