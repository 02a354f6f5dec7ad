/*
 * Plain data classes for toolbar definitions: a root lists toolbars, each carrying its name,
 * orientation, visibility, position and row count as strings, plus buttons that each reach a macro
 * through ZwMenuItem. Unlike the other object fields, ToolbarFlyout starts null, so code reading a
 * toolbar must check it before use.
 */
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwToolbarRoot
    {
        public string xsi;
        public string xsd;

        public List<ZwToolbar> ToolBars = new List<ZwToolbar>();
    }

    public class ZwToolbar
    {
        public string ToolbarOrient;
        public string ToolbarVisible;
        public string xval;
        public string yval;
        public string rows;
        public string UID;
        public string Alias;

        public ZwToolbarFlyout ToolbarFlyout;

        public MDVersion ModifiedRev = new MDVersion();

        public NameInfo Name = new NameInfo();

        public List<ZwToolbarButton> ToolbarButtons = new List<ZwToolbarButton>();
    }

    public class ZwToolbarFlyout
    {
        public string UseOwnIcon;
        public string pTargetAlias;
        public string UID;
        public string SmallImage;
        public string LargeImage;


        public MDVersion ModifiedRev = new MDVersion();

        public NameInfo FlyoutName = new NameInfo();
    }

    public class ZwToolbarButton
    {
        public string IsSeparator;
        public string UID;

        public MDVersion ModifiedRev = new MDVersion();

        public NameInfo Name = new NameInfo();

        public ZwMenuItem MenuItem = new ZwMenuItem();
    }
}
