/*
 * Combo box based on ComboBoxBase; after loading its markup, the constructor clears the base flag
 * m_bDropDownClosedLostFocus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using System.Windows.Interop;

using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    public partial class ZwComboBox2 : ComboBoxBase
    {
        public ZwComboBox2()
        {
            InitializeComponent();
            //不让TextChanged事件影响DropDownClosed事件
            this.m_bDropDownClosedLostFocus = false;
        }

    }
}
