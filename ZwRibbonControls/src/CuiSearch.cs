/*
 * Search panel with an editable combo box that keeps the search history with the newest entry
 * first. Init must be called after construction: it sets the localized texts, stores the search
 * mode and wires the button and key handlers. Next sends the text to the shared message center as
 * either a command search or a Lisp search, together with a flag that tells whether this is a new
 * search. Close raises CuiSearchCancelEvent. StroeSearchRecords and RestroeSearchRecords copy the
 * history to and from ZwUCHelp.m_cuiSearchRecords.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


using ZwRibbonBase;

using Microsoft.Win32;
namespace ZwRibbonControls
{
    //查找使用
    public partial class CuiSearch : UserControl
    {
        /// <summary>
        /// Search mode from Init: 0 sends a command search and 1 sends a Lisp search; with any
        /// other value, including the default -1, Next sends nothing.
        /// </summary>
        private int m_obj = -1;

        public delegate void CuiSearchCancelHandle(object sender, ZwWpfEventArgs e);
        public event CuiSearchCancelHandle CuiSearchCancelEvent;

        /// <summary>
        /// Sent with each search; it is true unless the text equals the previous search text when
        /// case is ignored.
        /// </summary>
        bool bFirstSearch = true;

        /// <summary>
        /// Text of the previous search, kept so the next one can be compared with it.
        /// </summary>
        string m_txt = string.Empty;
        public CuiSearch()
        {
            InitializeComponent();
        }

        public void Init(int obj)
        {

            this.TabFind.Header = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3457", EnumResourceType.ZW_RC_STRING).ToString();
            this.tbSearch.Text = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3454", EnumResourceType.ZW_RC_STRING).ToString();
            this.rbIgnore.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3459", EnumResourceType.ZW_RC_STRING).ToString();
            this.BtnNext.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3456", EnumResourceType.ZW_RC_STRING).ToString();
            this.BtnClose.Content = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3151", EnumResourceType.ZW_RC_STRING).ToString();
            this.cmbFindText.IsEditable = true;
            m_obj = obj;
            BtnNext.Click += new RoutedEventHandler(BtnNext_Click);
            BtnClose.Click += new RoutedEventHandler(BtnClose_Click);
            this.PreviewKeyDown += new KeyEventHandler(CuiSearch_PreviewKeyDown);

        }

        void CuiSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+N acts like the Next button; the null event args are never read by
            // BtnNext_Click.
            if (Keyboard.Modifiers == ModifierKeys.Alt && e.KeyStates == Keyboard.GetKeyStates(Key.N))
            {
                BtnNext_Click(this, null);
            }
        }

        void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            ZwWpfEventArgs param = new ZwWpfEventArgs(true);
            if (CuiSearchCancelEvent != null)
            {
                this.CuiSearchCancelEvent(this, param);
            }
        }

        void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            // Blank or whitespace-only text is ignored, and the flag and the history are left as
            // they were.
            if (string.IsNullOrEmpty(cmbFindText.Text.Trim()))
                return;
            // Example: after "Line", a search for "line" matches when case is ignored and sends
            // false; a following search for "Arc" sends true.
            if (!string.IsNullOrEmpty(m_txt))
            {
                if (string.Compare(m_txt, cmbFindText.Text.Trim(), true) == 0)
                    bFirstSearch = false;
                else
                    bFirstSearch = true;
            }
            else
                bFirstSearch = true;

            m_txt = cmbFindText.Text.Trim();
            // An existing entry is moved to the top instead of being added twice.
            if (cmbFindText.Items.Contains(m_txt))
            {
                cmbFindText.Items.RemoveAt(cmbFindText.Items.IndexOf(m_txt));
            }
            cmbFindText.Items.Insert(0, m_txt);
            cmbFindText.Text = m_txt;
            
            if (m_obj == 0)
            {
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Search_Command, cmbFindText.Text.Trim(), bFirstSearch);
            }
            else if (m_obj == 1)
            {
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Cmd_Search_Lisp, cmbFindText.Text.Trim(), bFirstSearch);
            }

        }

        /// <summary>
        /// A null or empty store leaves the current combo items unchanged; otherwise they are
        /// replaced with the stored records.
        /// </summary>
        public void RestroeSearchRecords()
        {
            if (ZwUCHelp.m_cuiSearchRecords == null || ZwUCHelp.m_cuiSearchRecords.Count == 0)
                return;
            this.cmbFindText.Items.Clear();
            foreach (string item in ZwUCHelp.m_cuiSearchRecords)
            {
                cmbFindText.Items.Add(item);
            }
        }

        /// <summary>
        /// An empty combo box leaves the stored records unchanged; otherwise the store is replaced
        /// with the current items.
        /// </summary>
        public void StroeSearchRecords()
        {
            if (cmbFindText.Items.Count == 0)
                return;
            ZwUCHelp.m_cuiSearchRecords.Clear();
            foreach (var item in cmbFindText.Items)
            {
                ZwUCHelp.m_cuiSearchRecords.Add(item as string);
            }
        }

    }
}
