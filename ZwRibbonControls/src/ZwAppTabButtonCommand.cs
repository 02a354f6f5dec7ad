/*
 * Command set on each App+ ribbon button. When executed, it opens a ZwAppPlusWnd for the button's
 * ZwAppData item and calls NavigateByIE on it; with no item set, it does nothing.
 */
using System.Windows;

using ZwRibbonBase;
using ZwRibbonSupport;

using System.Windows.Input;



namespace ZwRibbonControls
{
    /// <summary>
    /// App+选项卡中快捷按钮-> 打开App+页面
    /// </summary>
    public class ZwAppTabButtonCommand : ZwSysCommand
    {
        public ZwAppData _Data{ get; set; }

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
