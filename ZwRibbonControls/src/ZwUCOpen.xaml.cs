/*
 * Shows a list of recently used files with a header and a combo box that picks the list's icon
 * style. Assigning Data fills the list, and a left click on a selected entry raises
 * ItemChangedEvent with that entry. The header and combo entries come from five resource strings
 * loaded in the constructor.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// 最近使用的文档的绘制区域
    /// </summary>
    public partial class ZwUCOpen : UserControl, ZwRibbonBase.IZwWpfMsg
    {
        #region 变量

        #region 内部变量
        private List<ZwFileInfo> m_Data;
        #endregion

        #region 外部接口变量
        /// <summary>
        /// 数据
        /// </summary>
        public object Data
        {
            get 
            {
                return m_Data;
            }
            // A value that is not a List<ZwFileInfo> becomes null, and Refresh then returns early,
            // so the list keeps its previous items.
            set 
            {
                this.m_Data = value as List<ZwFileInfo>;
                this.Refresh();
            }
        }
        public delegate void ItemChangedHandle(object sender, ZwRibbonBase.ZwWpfEventArgs e);
        public event ItemChangedHandle ItemChangedEvent;

        protected void OnItemChanged(ZwRibbonBase.ZwWpfEventArgs e)
        {
            if (ItemChangedEvent != null)
            {
                ItemChangedEvent(this, e);
            }
        }
        #endregion
        #endregion

        #region 方法
        private void Refresh()
        {
            if (this.m_Data == null)
            {
                return;
            }
            // Items are copied one by one into LstOpen rather than bound, so later changes to the
            // list reach the view only when Data is assigned again.
            this.LstOpen.Items.Clear();
            foreach (ZwFileInfo info in m_Data)
            {
                LstOpen.Items.Add(info);
            }
        }
        #endregion




        #region IZwWpfMsg Interface

        private ZwRibbonBase.CWpfMessageCenter m_MsgCenter = ZwRibbonBase.ZwWpfHelp.m_MsgCenter;

        public void SendMessage(object sender, object oTarget, ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {

        }
        #endregion


        /// <summary>
        /// Holds the header text at index 0 and the four icon-style choices at indexes 1 to 4.
        /// </summary>
        private System.Collections.Generic.List<string> m_strResources = new System.Collections.Generic.List<string>();


        public ZwUCOpen()
        {
            InitializeComponent();
            m_strResources.Add(ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ID_RB2190", ZwRibbonBase.EnumResourceType.TOOLTIP).ToString());
            m_strResources.Add(ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ID_RB2195", ZwRibbonBase.EnumResourceType.TOOLTIP).ToString());
            m_strResources.Add(ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ID_RB2196", ZwRibbonBase.EnumResourceType.TOOLTIP).ToString());
            m_strResources.Add(ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ID_RB2197", ZwRibbonBase.EnumResourceType.TOOLTIP).ToString());
            m_strResources.Add(ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ID_RB2198", ZwRibbonBase.EnumResourceType.TOOLTIP).ToString());

            this.THeader.Text = m_strResources[0];
            // Index i + 1 skips the header string, so the combo gets entries 1 to 4 in order.
            for (int i = 0; i < 4; i++)
            {
                this.CmbIcon.Items.Add(m_strResources[i + 1]);
            }
            this.CmbIcon.SelectedIndex = 0;
        }

        private void LstOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZwRibbonBase.ZwWpfEventArgs ea = new ZwRibbonBase.ZwWpfEventArgs(LstOpen.SelectedItem);

            // The event is raised only when an item exists and LstOpen reports it selected; the
            // click is then marked handled so it goes no further.
            if (LstOpen.SelectedItem == null)
            {
                return;
            }
            if (!LstOpen.IsItemSelected)
            {
                return;
            }
            this.OnItemChanged(ea);
            e.Handled = true;
        }


        private void CmbIcon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo position maps directly to the icon index, so choosing its third entry sets
            // IconIndex to 2.
            this.LstOpen.IconIndex = this.CmbIcon.SelectedIndex;
        }
    }
}
