/*
 * Text search box. Clicking the find button, or pressing the left mouse button on the find image,
 * raises FindTextClickEvent with the current text. It also implements IZwWpfMsg by passing
 * SendMessage and PostMessage on to the shared message center, and it ignores incoming messages.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

using ZwRibbonBase;


using Microsoft.Win32;

namespace ZwRibbonControls
{
    /// <summary>
    /// 文字查找文件
    /// </summary>
    public partial class ZwUCFindText : UserControl, IZwWpfMsg
    {
        public delegate void FindTextClickHandle(object sender, ZwWpfEventArgs e);
        public event FindTextClickHandle FindTextClickEvent;

        /// <summary>
        /// The shared message center is read once, when the field is initialized; the control keeps
        /// that reference.
        /// </summary>
        CWpfMessageCenter m_MsgCenter = ZwRibbonBase.ZwWpfHelp.m_MsgCenter;
        public ZwUCFindText()
        {
            InitializeComponent();

            BtnFind.SmallImageSource = ZwRibbonBase.ZwWpfHelp.m_ResCenter.GetResource("ZWRC_TEXTFIND", ZwRibbonBase.EnumResourceType.ZW_RC_IMAGE, new System.Drawing.Size(16, 16)) as ImageSource;

        }
        #region IZwWpfMsg 成员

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
        /// Raises the same event with the same text as BtnFind_Click.
        /// </summary>
        private void ImgFind_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ZwWpfEventArgs param = new ZwWpfEventArgs(TxtFind.Text);
            if (FindTextClickEvent != null)
            {
                this.FindTextClickEvent(this, param);
            }

            // Marking the event handled stops the mouse press from reaching further handlers.
            e.Handled = true;
        }

        private void BtnFind_Click(object sender, RoutedEventArgs e)
        {
            ZwWpfEventArgs param = new ZwWpfEventArgs(TxtFind.Text);
            if (FindTextClickEvent != null)
            {
                this.FindTextClickEvent(this, param);
            }

            e.Handled = true;
        }
    }

}
