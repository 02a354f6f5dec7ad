// Stand-in for the CAD host's native UI wrapper that CuiRibbon.wrapperObj holds; only the F1
// help-context calls the ribbon menu items make. The host keeps the context stack in its own
// help system; here it is a plain stack.
using System.Collections.Generic;

namespace ZwRibbonControls
{
    public class CuiHelpWrapper
    {
        public Stack<string> HelpContexts = new Stack<string>();

        public void applyHelpContext(string strHelpTopic)
        {
            HelpContexts.Push(strHelpTopic);
        }

        public void popHelpContext()
        {
            if (HelpContexts.Count > 0)
            {
                HelpContexts.Pop();
            }
        }
    }
}
