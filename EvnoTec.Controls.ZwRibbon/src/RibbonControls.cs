// The library's ribbon controls rest on the WPF ribbon of the .NET Framework
// (System.Windows.Controls.Ribbon); the controls library's callers use these under the library's
// own namespace.
global using RibbonGroupSizeDefinitionBase = System.Windows.Controls.Ribbon.RibbonGroupSizeDefinitionBase;

namespace EvnoTec.Controls.ZwRibbon
{
    public class Ribbon : System.Windows.Controls.Ribbon.Ribbon
    {
    }

    public class RibbonTab : System.Windows.Controls.Ribbon.RibbonTab
    {
    }

    public class RibbonGroup : System.Windows.Controls.Ribbon.RibbonGroup
    {
    }

    public class RibbonButton : System.Windows.Controls.Ribbon.RibbonButton
    {
    }
}
