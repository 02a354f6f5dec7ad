/*
 * Plain data classes for keyboard accelerators: a root lists entries, each pairing a key
 * combination with a menu item that names a macro by ID. A new instance starts with every nested
 * object already built; only the string fields start null.
 */
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwAcceleratorRoot
    {
        public string xsi;
        public string xsd;

        public List<ZwMenuAccelerator> Accelerators = new List<ZwMenuAccelerator>();
    }

    public class ZwMenuAccelerator
    {
        public string UID;

        public MDVersion ModifiedRev = new MDVersion();

        public ZwAccelerator Accelerator = new ZwAccelerator();

    }

    public class ZwAccelerator
    {
        public ZwKeyCombo KeyCombo = new ZwKeyCombo();
        public ZwMenuItem MenuItem = new ZwMenuItem();
    }

    public class ZwKeyCombo
    {
        public string accKeys;
        public string AccelChar;
        public string bUseVirtual;
    }

    public class ZwMenuItem
    {
        public ZwMacroRef MacroRef = new ZwMacroRef();
    }

    public class ZwMacroRef
    {
        public string MenuMacroID;
    }
}
