/*
 * Plain data classes for pop-up menus: a root lists menus, each with aliases, a name, a version
 * stamp and a mixed list of entries. Entries share UID and version through ZwPopMenuItemBase;
 * ZwPopMenuItem adds a name, a separator flag and a macro-referencing menu item, while
 * ZwPopMenuRef holds only pUID.
 */
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwPopMenuRoot
    {
        public string xsi;
        public string xsd;

        public List<ZwPopMenu> PopMenus = new List<ZwPopMenu>();
    }

    public class ZwPopMenu
    {
        public string UID;
        public string Alias1;
        public string Alias2;
        public string hasDiesel = "false"; //CUI的参数默认为小写的false

        public MDVersion ModifiedRev = new MDVersion();

        public NameInfo Name = new NameInfo();

        /// <summary>
        /// Holds both entry kinds, so code reading the list must type-test each item before using
        /// subtype fields.
        /// </summary>
        public List<ZwPopMenuItemBase> MenuItems = new List<ZwPopMenuItemBase>();
    }

    public class ZwPopMenuItemBase
    {
        public string UID;
        public MDVersion ModifiedRev = new MDVersion();
    }

    public class ZwPopMenuItem : ZwPopMenuItemBase
    {
        public string IsSeparator;
        public string hasDiesel;

        public NameInfo NameRef = new NameInfo();

        public ZwMenuItem MenuItem = new ZwMenuItem();
    }

    public class ZwPopMenuRef : ZwPopMenuItemBase
    {
        public string pUID;
    }
}
