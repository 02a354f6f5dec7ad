/*
 * Tree view that keeps a flat list of nodes reported through the shared message center and uses it
 * to find, expand, select and scroll to nodes. The constructor subscribes to four message types,
 * and UnInit drops the same four. OnMessage does four jobs: it collects nodes, reveals the node
 * that matches an updated ribbon button, runs a wrapping text search from the last selected node,
 * and records selections. Right-clicks are hit-tested by screen Y to select a node and open its
 * context menu, and dragging near the top or bottom edge scrolls the inner ScrollViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZwRibbonBase;
using ZwRibbonControls.CUIControls;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for UCTreeView.xaml
    /// </summary>
    public partial class UCTreeView : UCTreeViewBase, IZwWpfMsg
    {
        /// <summary>
        /// Flat list of nodes in the order MT_ADDTREENODE messages add them, duplicates included;
        /// it is separate from the visual Items tree and fixes the order the find search walks.
        /// </summary>
        private List<ZwTreeViewItem> m_Items = new List<ZwTreeViewItem>();

        public UCTreeView()
        {
            InitializeComponent();
            this.MouseLeftButtonDown += new MouseButtonEventHandler(UCTreeView_MouseLeftButtonDown);
            this.AllowDrop = true;
            this.PreviewDragOver += new DragEventHandler(UCTreeView_PreviewDragOver);
            // Each subscription here is undone in UnInit, so a type added here needs a matching
            // removal there.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MT_ADDTREENODE);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MT_FIND);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MT_TREESELECTED);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MT_UPDATED);

            PreviewMouseRightButtonDown += new MouseButtonEventHandler(UCTreeView_PreviewMouseRightButtonDown);
        }

        /// <summary>
        /// Finds the row under the pointer by comparing screen Y with a 16-unit band from each
        /// visible item's top, testing a top-level item before its descendants. It selects and
        /// focuses the hit and opens its context menu if it has one. The event is marked handled
        /// even when nothing is hit.
        /// </summary>
        void UCTreeView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point pt = e.GetPosition(this);
            System.Windows.Point p = PointToScreen(pt);

            // Every top-level item must be a ZwTreeViewItem, since the foreach cast throws on
            // anything else.
            foreach (ZwTreeViewItem zti in Items)
            {
                if (zti.IsVisible)
                {
                    System.Windows.Point p1 = zti.PointToScreen(new System.Windows.Point(0, 0));
                    System.Windows.Point p2 = zti.PointToScreen(new System.Windows.Point(0, 16));

                    ZwTreeViewItem ret = null;

                    // Comparisons are strict, so a point exactly on a band edge matches no row;
                    // e.g. with a row top at screen Y 200, Y values strictly between 200 and 216
                    // hit it.
                    if (p.Y > p1.Y && p.Y < p2.Y)
                    {
                        zti.IsSelected = true;
                        zti.Focus();
                        if (zti.ContextMenu == null)
                        {
                            break;
                        }
                        zti.ContextMenu.IsOpen = true;
                        break;
                    }
                    else
                    {
                        if (zti.Items.Count > 0)
                        {
                            ret = RightMousePointToItem(p, zti);
                        }

                        if (ret != null)
                        {
                            ret.IsSelected = true;
                            ret.Focus();
                            if (ret.ContextMenu == null)
                            {
                                break;
                            }
                            ret.ContextMenu.IsOpen = true;
                            break;
                        }
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Depth-first search below pParent for the first visible item whose 16-unit band contains
        /// pt.Y, testing each item before its children; returns null when nothing matches or
        /// pParent is null.
        /// </summary>
        private ZwTreeViewItem RightMousePointToItem(System.Windows.Point pt, ZwTreeViewItem pParent)
        {
            ZwTreeViewItem ret = null;

            if (pParent == null)
            {
                return ret;
            }

            foreach (ZwTreeViewItem zti in pParent.Items)
            {
                if (zti.IsVisible)
                {
                    System.Windows.Point p1 = zti.PointToScreen(new System.Windows.Point(0, 0));
                    System.Windows.Point p2 = zti.PointToScreen(new System.Windows.Point(0, 16));

                    if (pt.Y > p1.Y && pt.Y < p2.Y)
                    {
                        return zti;
                    }

                    if (zti.Items.Count > 0)
                    {
                        ret = RightMousePointToItem(pt, zti);
                    }

                    // ret is non-null only after a deeper match, so returning here stops the
                    // search at the first hit.
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reverses the constructor's four subscriptions and empties the node list used by the find
        /// and update messages.
        /// </summary>
        public void UnInit()
        {
            ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, MsgType.MT_ADDTREENODE);
            ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, MsgType.MT_FIND);
            ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, MsgType.MT_TREESELECTED);
            ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, MsgType.MT_UPDATED);

            m_Items.Clear();
        }

        private void UCTreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void UCTreeView_PreviewDragOver(object sender, DragEventArgs e)
        {
            // Drops are never accepted; the handler only auto-scrolls while something is dragged
            // across the control.
            e.Effects = DragDropEffects.None;
            System.Windows.Point p = e.GetPosition(this);

            if (m_view != null)
            {
                // While the pointer stays in one of the 20-unit strips set in OnRenderSizeChanged,
                // each drag-over event scrolls one line.
                if (m_TopRect.Contains(p))
                {
                    m_view.LineUp();
                }

                if (m_BottomRect.Contains(p))
                {
                    m_view.LineDown();
                }
            }
        }

        private void UCTreeView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only clicks whose source is the control itself, such as empty space, move focus
            // here.
            if (e.Source.Equals(this))
            {
                Focus();
            }
        }

        private void sViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays null until this Loaded event runs, and drag-over scrolling is skipped until
            // then.
            m_view = sender as ScrollViewer;
        }

        private Rect m_TopRect;
        private Rect m_BottomRect;
        private ScrollViewer m_view;

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Rebuilt on each resize so the strips follow the current size; e.g. at ActualHeight
            // 300 the top strip covers Y 0 to 20 and the bottom strip Y 280 to 300.
            m_TopRect.Width = this.ActualWidth;
            m_TopRect.Height = 20;
            m_TopRect.X = 0;
            m_TopRect.Y = 0;

            m_BottomRect.Width = this.ActualWidth;
            m_BottomRect.Height = 20;
            m_BottomRect.X = 0;
            m_BottomRect.Y = this.ActualHeight - 20;

        }

        #region IZwWpfMsg Members

        /// <summary>
        /// Because the class lists IZwWpfMsg again, calls made through the interface reach these
        /// empty explicit bodies; the unqualified SendMessage inside OnMessage resolves to the
        /// inherited public method, which forwards to the message center.
        /// </summary>
        void IZwWpfMsg.SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
        }

        void IZwWpfMsg.PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
        }

        void IZwWpfMsg.OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                case MsgType.MT_ADDTREENODE:
                    {
                        if (wParam == null || !(wParam is ZwTreeViewItem))
                        {
                            return;
                        }

                        m_Items.Add(wParam as ZwTreeViewItem);
                        break;
                    }
                case MsgType.MT_UPDATED:
                    {
                        if (wParam is CUICustomToggleButton && lParam is ZwRibbonPanelSource)
                        {
                            // Header is compared by reference with this element, and IsInPanel
                            // limits the match to the given panel, so the same element in another
                            // panel is not chosen.
                            ZwRibbonElement ZwE = (wParam as CUICustomToggleButton).objData as ZwRibbonElement;
                            ZwRibbonPanelSource zrps = lParam as ZwRibbonPanelSource;

                            if (ZwE == null || zrps == null)
                            {
                                return;
                            }

                            ZwTreeViewItem ZTI = m_Items.Find(s => s.Header == ZwE && s.IsInPanel(zrps));

                            if (ZTI == null)
                            {
                                return;
                            }

                            // Ancestors are expanded first so the item is shown before it is
                            // selected and scrolled to.
                            Expend(ZTI);

                            ZTI.IsSelected = true;
                            ZTI.BringIntoView();
                        }
                        break;
                    }
                case MsgType.MT_FIND:
                    {
                        {
                            if (m_Items.Count == 0)
                            {
                                return;
                            }

                            // lParam must be a boxed bool or this unboxing throws. False skips the
                            // first match met, which moves the search past the current hit; true
                            // lets the starting item be selected again.
                            bool bFind = (bool)lParam;

                            if (wParam == null)
                            {
                                return;
                            }

                            string sFind = wParam.ToString();

                            ZwTreeViewItem obj = m_selected;

                            if (obj == null)
                            {
                                obj = m_Items[0];
                            }

                            // The search runs from the start index to the end, then wraps from 0
                            // up to but not including it. E.g. with headers Line, Circle,
                            // Polyline, Line selected, text Line and lParam false: index 0 matches
                            // and is skipped, then index 2 Polyline is selected.
                            int i = m_Items.IndexOf(obj);
                            int j = i;
                            bool bSuccess = false;
                            for (; i < m_Items.Count; i++)
                            {
                                if (string.IsNullOrEmpty(m_Items[i].Header.ToString()))
                                {
                                    continue;
                                }
                                // string.Contains compares case-sensitively, so Line does not
                                // match line.
                                if (m_Items[i].Header.ToString().Contains(sFind))
                                {
                                    if (!bFind)
                                    {
                                        bFind = true;
                                        continue;
                                    }

                                    Expend(m_Items[i]);
                                    m_Items[i].IsSelected = true;
                                    m_Items[i].BringIntoView();
                                    bSuccess = true;
                                    break;
                                }
                            }

                            i = 0;

                            // bFind carries over from the first pass, so a match skipped there
                            // still counts after wrapping.
                            if (!bSuccess)
                            {
                                for (; i < j; i++)
                                {
                                    if (string.IsNullOrEmpty(m_Items[i].Header.ToString()))
                                    {
                                        continue;
                                    }
                                    if (m_Items[i].Header.ToString().Contains(sFind))
                                    {
                                        if (!bFind)
                                        {
                                            bFind = true;
                                            continue;
                                        }

                                        Expend(m_Items[i]);
                                        m_Items[i].IsSelected = true;
                                        m_Items[i].BringIntoView();
                                        bSuccess = true;
                                        break;
                                    }
                                }
                            }

                            // Sent whether or not a match was found.
                            ZwWpfHelp.m_MsgCenter.SendMessage(this, null, MsgType.MT_UPDATE, null, null);
                        }
                        break;
                    }

                case MsgType.MT_TREESELECTED:
                    {
                        // A wParam that is not a ZwTreeViewItem, null included, clears the start
                        // point, so the next search begins at the first collected node.
                        m_selected = wParam as ZwTreeViewItem;

                        if (m_selected != null)
                        {
                            SendMessage(null, null, MsgType.MT_FINDCOMMAND, m_selected.Header, null);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Expands the item and each ZwTreeViewItem above it, outermost first, because the
        /// recursion runs before IsExpanded is set. It stops at the first logical parent that is
        /// not a ZwTreeViewItem. One MT_UPDATE is sent per level, so a node two levels down sends
        /// three.
        /// </summary>
        private void Expend(ZwTreeViewItem item)
        {
            if (item == null)
            {
                return;
            }

            ZwTreeViewItem ParentItem = item.Parent as ZwTreeViewItem;
            if (ParentItem != null)
            {
                Expend(ParentItem);
            }

            item.IsExpanded = true;
            ZwWpfHelp.m_MsgCenter.SendMessage(this, null, MsgType.MT_UPDATE, null, null);
        }
        #endregion

        /// <summary>
        /// Registered once at class initialization, with TreeViewItem as owner type and false as
        /// default.
        /// </summary>
        private static DependencyProperty IsRenameProperty = DependencyProperty.Register("IsRename", typeof(bool), typeof(TreeViewItem), new FrameworkPropertyMetadata(false));
        private static DependencyProperty IsMouseOnTopProperty = DependencyProperty.Register("IsMouseOnTop", typeof(bool), typeof(TreeViewItem), new FrameworkPropertyMetadata(false));
        private static DependencyProperty IsMouseOnBottomProperty = DependencyProperty.Register("IsMouseOnBottom", typeof(bool), typeof(TreeViewItem), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Last node reported by MT_TREESELECTED; the find search starts from it.
        /// </summary>
        private ZwTreeViewItem m_selected;
    }
}
