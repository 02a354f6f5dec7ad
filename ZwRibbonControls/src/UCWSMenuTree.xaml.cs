/*
 * Hosts a tree of the current workspace's contents plus a button that toggles workspace
 * customization, and keeps both in step with the shared message center. The constructor subscribes
 * to six message types and UnInit must later remove the same six and release the tree items.
 * Refresh(ICUIWorkSpace) needs a main tree set first through SetCUIMainTree; it rebuilds the tree
 * by walking the workspace node recursively through AddNode. OnMessage drives the rest: it
 * rebuilds the tree, swaps the button label and customization flag, and updates the selected node.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using ZwRibbonBase;
using ZwRibbonSupport;
using System.Windows.Input;

namespace ZwRibbonControls
{
    /// <summary>
    /// 工作空间菜单树
    /// </summary>
    public partial class UCWSMenuTree : ZwUCBase, ZwRibbonBase.ICUI, ZwRibbonBase.IZwWpfMsg
    {
        private const string STRING_WORKSPACE = "Workspace Contents";
        private const string STRING_CUSTOMWORKSPACE = "Customize Workspace";
        private const string STRING_COMPLETE = "Done";
        public UCWSMenuTree()
        {
            InitializeComponent();

            // Both buttons take their text from the resource center, with BtnCustom starting on
            // its "begin customizing" label, the same ID that CUW_CUW_END and UCW_RIBBON_END
            // restore.
            BtnWSContent.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3493", EnumResourceType.TOOLTIP);
            BtnCustom.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3407", EnumResourceType.TOOLTIP).ToString();

            BtnCustom.Click += new RoutedEventHandler(BtnCustom_Click);

            this.MouseLeftButtonDown += new MouseButtonEventHandler(UCWSMenuTree_MouseLeftButtonDown);

            m_MsgCenter.SubscribeMsg(this, MsgType.SELECTEDITEM_CHANGED);
            m_MsgCenter.SubscribeMsg(this, MsgType.UCW_REFRESH_MENUTREE);
            m_MsgCenter.SubscribeMsg(this, MsgType.UCW_RIBBON_END);
            m_MsgCenter.SubscribeMsg(this, MsgType.CUW_CUW_BEGIN);
            m_MsgCenter.SubscribeMsg(this, MsgType.CUW_CUW_END);
            m_MsgCenter.SubscribeMsg(this, MsgType.ZW_NAME_CAHNGED);
        }

        /// <summary>
        /// Undoes the constructor's subscriptions one for one and releases each top-level tree item
        /// before the tree itself, so the control no longer gets messages once it is discarded.
        /// </summary>
        public void UnInit()
        {
            m_MsgCenter.UnSubscribeMsg(this, MsgType.SELECTEDITEM_CHANGED);
            m_MsgCenter.UnSubscribeMsg(this, MsgType.UCW_REFRESH_MENUTREE);
            m_MsgCenter.UnSubscribeMsg(this, MsgType.UCW_RIBBON_END);
            m_MsgCenter.UnSubscribeMsg(this, MsgType.CUW_CUW_BEGIN);
            m_MsgCenter.UnSubscribeMsg(this, MsgType.CUW_CUW_END);
            m_MsgCenter.UnSubscribeMsg(this, MsgType.ZW_NAME_CAHNGED);

            if (WSTrMenus.Items.Count > 0)
            {
                foreach (ZwTreeViewItem item in WSTrMenus.Items)
                {
                    item.UnInit();
                }
            }
            WSTrMenus.UnInit();
        }

        void UCWSMenuTree_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Takes focus only when the click lands on the control itself, not when it comes from
            // a child such as the tree or a button.
            if (e.Source.Equals(this))
            {
                this.Focus();
            }
        }
        #region 属性
        private object m_ObjNode;
        public object SelectedNode
        {
            get
            {
                return m_ObjNode;
            }
            // Raises SelectedNodeChangeEvent on every assignment, even when the new value equals
            // the old one.
            set
            {
                m_ObjNode = value;

                ZwWpfEventArgs e = new ZwWpfEventArgs(value);
                if (SelectedNodeChangeEvent != null)
                {
                    SelectedNodeChangeEvent(this, e);
                }
            }
        }

        public delegate void SelectedNodeChangeHandle(object sender, ZwWpfEventArgs e);
        public event SelectedNodeChangeHandle SelectedNodeChangeEvent;
        #endregion

        #region 方法

        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        /// <summary>
        /// True while customization is active; it is set only in OnMessage, when CUW_CUW_BEGIN or
        /// CUW_CUW_END arrives, not in the click handler.
        /// </summary>
        private bool m_bCustom;
        private void BtnCustom_Click(object sender, RoutedEventArgs e)
        {
            // The click only broadcasts a begin or end request; the label and flag change when
            // that message comes back through OnMessage.
            if (m_bCustom)
            {
                SendMessage(null, null, MsgType.CUW_CUW_END, null, null);
            }
            else
            {
                SendMessage(null, null, MsgType.CUW_CUW_BEGIN, m_WorkSpace, null);
            }
        }

        /// <summary>
        /// Workspace shown by the last successful Refresh; UCW_REFRESH_MENUTREE rebuilds from it,
        /// and it is sent as the parameter of CUW_CUW_BEGIN.
        /// </summary>
        private ICUIWorkSpace m_WorkSpace;

        #endregion

        #region ICUI Interface

        private ICUIMainTree m_pMainTree;

        public void SetCUIMainTree(ICUIMainTree pMainTree)
        {
            // A null argument is ignored, so once a main tree is set it cannot be cleared through
            // this method.
            if (pMainTree != null && m_pMainTree != pMainTree)
            {
                m_pMainTree = pMainTree;
            }
        }

        public void Refresh()
        {
        }

        public void Refresh(ICUIWorkSpace pWS)
        {
            // Old items are released and removed before the null checks, so a call without a main
            // tree or workspace leaves an empty tree and keeps the previous m_WorkSpace.
            if (WSTrMenus.Items.Count > 0)
            {
                foreach (ZwTreeViewItem oldItem in WSTrMenus.Items)
                {
                    oldItem.UnInit();
                }
            }

            WSTrMenus.Items.Clear();

            if (m_pMainTree == null || pWS == null)
            {
                return;
            }

            INode node = m_pMainTree.GetWSTreeNode(pWS);

            m_WorkSpace = pWS;
            
            this.SendMessage(null, null, MsgType.REFRESH_TOOLITEM, m_WorkSpace, null);

            //添加工作空间
            ZwTreeViewItem item = new ZwTreeViewItem();
            // The root item is added to the tree before Init_WS fills it, the same order AddNode
            // uses for child items.
            WSTrMenus.Items.Add(item);
            item.Init_WS(node);

            List<INode> lstNode = node.GetSubNode();
            if (lstNode != null)
            {
                foreach (INode n in node.GetSubNode())
                {
                    this.AddNode(item, n);
                }
            }

            // Only the root and its direct children are expanded; deeper levels keep their default
            // state.
            item.IsExpanded = true;
            //按照需求,全部展开.
            foreach (ZwTreeViewItem titem in item.Items)
            {
                titem.IsExpanded = true;
            }
        }

        /// <summary>
        /// Builds the subtree depth first: each node gets an item under pParent, then its sub nodes
        /// are added beneath that item, and a null sub node list ends the branch.
        /// </summary>
        private void AddNode(ZwTreeViewItem pParent, INode pNode)
        {
            ZwTreeViewItem item = new ZwTreeViewItem();
            pParent.Items.Add(item);
            item.Init_WS(pNode);

            List<INode> lstNode = pNode.GetSubNode();
            if (lstNode != null)
            {
                foreach (INode n in lstNode)
                {
                    this.AddNode(item, n);
                }
            }
        }

        #endregion

        #region IZwWpfMsg Interface

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                case MsgType.SELECTEDITEM_CHANGED:
                    this.SelectedNode = wParam;
                    break;
                case MsgType.CUW_CUW_BEGIN:

                    //点击编辑工作空间后按钮变为完成.
                    BtnCustom.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3494", EnumResourceType.TOOLTIP).ToString();
                    m_bCustom = true;
                    break;
                case MsgType.CUW_CUW_END:

                    BtnCustom.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3407", EnumResourceType.TOOLTIP).ToString();
                    m_bCustom = false;
                    break;
                case MsgType.UCW_RIBBON_END:
                    BtnCustom.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3407", EnumResourceType.TOOLTIP).ToString();
                    // Ending the ribbon also ends customization for other subscribers by
                    // broadcasting CUW_CUW_END with the current workspace.
                    SendMessage(null, null, MsgType.CUW_CUW_END, m_WorkSpace, null);
                    m_bCustom = false;
                    break;
                case MsgType.UCW_REFRESH_MENUTREE:
                    if (m_WorkSpace != null)
                    {
                        this.Refresh(m_WorkSpace);
                    }
                    break;
                // Ignores any payload that is not a ZwWorkSpaceInfo, and only touches the first
                // top-level item whose header is a ZwCUIWorkSpace.
                case MsgType.ZW_NAME_CAHNGED:
                    {
                        if (wParam == null)
                        {
                            return;
                        }
                        if (!(wParam is ZwWorkSpaceInfo))
                        {
                            return;
                        }
                        foreach (ZwTreeViewItem item in this.WSTrMenus.Items)
                        {
                            if (item.Header is ZwCUIWorkSpace)
                            {
                                var block = ZwWpfHelp.FindVisualChild<TextBlock>(item);
                                if (block == null)
                                {
                                    return;
                                }
                                // The text is replaced only when the item's first TextBlock
                                // already has text; otherwise, or when none is found, the handler
                                // returns without change.
                                if (string.IsNullOrEmpty(block.Text))
                                {
                                    return;
                                }
                                block.Text = item.Header.ToString();
                                return;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
