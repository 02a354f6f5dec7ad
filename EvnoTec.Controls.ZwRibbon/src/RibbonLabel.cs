/*
 * A WPF Label subclass whose empty constructors add nothing to Label's behavior.
 */
using System.Windows.Controls;

namespace EvnoTec.Controls.ZwRibbon
{
    public class RibbonLabel : Label
    {
        static RibbonLabel()
        {
        }

        public RibbonLabel()
        {
            ;
        }
    }
}
