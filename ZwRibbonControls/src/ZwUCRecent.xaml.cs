/*
 * Recent-files panel. It builds its header and two combo boxes from nine resource strings, fills
 * its list from Data, and raises ItemChangedEvent when the user releases the left button over a
 * selected entry. The date combo sets the list's ordering and the icon combo its icon mode.
 * Messages are forwarded to the shared center and incoming ones are ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.Generic;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for ZwUCRecent.xaml
    /// </summary>
    public partial class ZwUCRecent : UserControl, IZwWpfMsg
    {
        public ZwUCRecent()
        {
            InitializeComponent();
            // Order matters: entry 0 is the header, entries 1 to 4 fill the date combo and entries
            // 5 to 8 the icon combo, so the loops below need all nine.
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2189", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2191", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2192", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2193", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2194", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2195", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2196", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2197", EnumResourceType.RT_STRING).ToString());
            m_strResources.Add(ZwWpfHelp.m_ResCenter.GetResource("ID_RB2198", EnumResourceType.RT_STRING).ToString());

            THeader.Text = m_strResources[0];
            for (int i = 0; i < 4; i++)
            {
                CmbDate.Items.Add(m_strResources[i + 1]);
            }
            CmbDate.SelectedIndex = 0;

            for (int i = 0; i < 4; i++)
            {
                CmbIcon.Items.Add(m_strResources[i + 5]);
            }
            CmbIcon.SelectedIndex = 0;
        }

        private ZwRibbonBase.CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        private List<System.String> m_strResources = new List<System.String>();

        public delegate void ItemChangedHandle(object sender, ZwWpfEventArgs e);
        public event ItemChangedHandle ItemChangedEvent;
        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        protected void OnItemChanged(ZwWpfEventArgs e)
        {
            if (ItemChangedEvent != null)
            {
                ItemChangedEvent(this, e);
            }
        }

        private List<ZwFileInfo> m_Data;
        /// <summary>
        /// The setter keeps the value only if it is a List&lt;ZwFileInfo&gt;; any other value
        /// stores null, and Refresh then leaves the shown entries unchanged.
        /// </summary>
        public object Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value as List<ZwFileInfo>;
                Refresh();
            }
        }

        private void Refresh()
        {
            if (m_Data == null)
            {
                return;
            }

            // Clears and refills the list, then reapplies the date combo's ordering so new entries
            // follow the current choice.
            LstRecent.Items.Clear();
            foreach (ZwFileInfo zfi in m_Data)
            {
                LstRecent.Items.Add(zfi);
            }
            LstRecent.OrderIndex = CmbDate.SelectedIndex;
        }

        #region IZwWpfMsg Members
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
        }
        #endregion

        private void LstRecent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZwWpfEventArgs ee = new ZwWpfEventArgs(LstRecent.SelectedItem);

            // The event args carry the selected item, and the event is raised only when the list
            // both has a selection and reports IsItemSelected.
            if (LstRecent.SelectedItem != null && LstRecent.IsItemSelected)
            {
                OnItemChanged(ee);

                e.Handled = true;
            }
        }

        private void CmbIcon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The icon combo's index is passed through as the list's icon mode.
            LstRecent.IconIndex = CmbIcon.SelectedIndex;
            e.Handled = true;
        }

        private void CmbDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LstRecent.OrderIndex = CmbDate.SelectedIndex;
            e.Handled = true;
        }
    }
}
