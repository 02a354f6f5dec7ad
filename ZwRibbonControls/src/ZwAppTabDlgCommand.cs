/*
 * Command that opens a ZwAppPlusWnd for a whole ZwAppGroup rather than a single item and calls
 * NavigateByIE on it; with no group set, it does nothing.
 */
using System.Windows;


using ZwRibbonBase;
using ZwRibbonSupport;

using System.Windows.Input;
namespace ZwRibbonControls
{
    /// <summary>
    /// App+窗口中窗口 -> 切换柜台事件
    /// </summary>
    public class ZwAppTabDlgCommand : ZwSysCommand
    {
        public ZwAppGroup _Data{ get; set; }

        #region Overridden ICommand Methods

        public override void Execute(object parameter)
        {
            if (_Data == null)
                return;
            ZwAppPlusWnd wnd = new ZwAppPlusWnd();
            wnd.data = _Data;
            wnd.NavigateByIE();            
        }

        #endregion
    }

}
