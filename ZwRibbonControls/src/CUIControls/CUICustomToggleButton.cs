using System.Windows.Controls.Primitives;

namespace ZwRibbonControls.CUIControls
{
    /// <summary>
    /// A toggle button of the panel preview; objData is the ribbon element it shows.
    /// </summary>
    public class CUICustomToggleButton : ToggleButton
    {
        public object objData;
    }
}
