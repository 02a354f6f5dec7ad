/*
 * Defines the editable data objects for a ribbon layout: panel references, command macros and menu
 * groups, quick access toolbars and their entries, ribbon tabs, tab selectors and panels. Many of
 * these types derive from ZwCUIObjectBase and follow one pattern. GetProperties builds a
 * ZwObjectPropertes list of string values, each with an edit kind. UpdateField takes a property
 * name back, matched ignoring case, parses the value into the matching field and passes handled
 * names on to the base class. Every Clone in this file gives the copy a fresh UID from
 * Guid.NewGuid in "N" form (32 hex digits, no hyphens), and toolbar and tab copies also get a
 * localized prefix on their name. Constructors taking a bool build new objects with default names
 * from ZwWpfHelp.m_ResCenter, and some edits post notifications through ZwWpfHelp.m_MsgCenter.
 */
using System;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows;
using System.Xml.Schema;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZwRibbonBase
{
    #region ZwWSInstances
    /// <summary>
    /// Panel reference with layout fields, editable field by field; UID and showName stay out of
    /// the property list, and ToString shows showName.
    /// </summary>
    public class ZwWSRibbonPanelSourceReference : ZwCUIObjectBase
    {
        public string PanelId;
        public string Orientation;
        public bool Show;
        public int xval = 0;
        public int yval = 0;
        public int FloatingGroup = 0;
        public int FloatingOrder = 0;
        public string FloatingOrientation;
        public int PanelResizeOrder = 0;

        /// <summary>
        /// UID is replaced with a new one on Clone; showName is display text used only by ToString
        /// and is not carried into a clone.
        /// </summary>
        public string UID;
        public string showName;
        public override string ToString()
        {
            return showName;
        }

        /// <summary>
        /// Copies every layout field, then gives the copy a new UID and a ModifiedRev from
        /// ModifiedRev.Clone(); the copy's showName stays null, so its ToString returns null until
        /// the name is set.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWSRibbonPanelSourceReference newItem = new ZwWSRibbonPanelSourceReference();
            newItem.PanelId = PanelId;
            newItem.Orientation = Orientation;
            newItem.Show = Show;
            newItem.xval = this.xval;
            newItem.yval = yval;
            newItem.FloatingGroup = FloatingGroup;
            newItem.FloatingOrder = FloatingOrder;
            newItem.FloatingOrientation = FloatingOrientation;
            newItem.PanelResizeOrder = PanelResizeOrder;

            newItem.UID = Guid.NewGuid().ToString("N");

            newItem.ModifiedRev = ModifiedRev.Clone();

            return newItem;
        }

        public MDVersion ModifiedRev = new MDVersion();

        public ZwWSRibbonPanelSourceReference() { }
        /// <summary>
        /// With bFlag true the reference gets a new UID; with false, as with the parameterless
        /// constructor, UID stays null until assigned.
        /// </summary>
        public ZwWSRibbonPanelSourceReference(bool bFlag)
        {
            if (bFlag == true)
            {
                this.UID = Guid.NewGuid().ToString("N");
            }
        }


        /// <summary>
        /// Every value becomes a string so that UpdateField can parse it back: Show becomes "true"
        /// or "false" and the integers use ToString. PanelId is the only read-only entry.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("PanelId", PanelId, EnumPropertyType.eTextNoEdit));
            propes.Add(ZwPropertyInfo.CreateProperty("Orientation", Orientation, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("Show", Show ? "true" : "false", EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("xval", xval.ToString(), EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("yval", yval.ToString(), EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("FloatingGroup", FloatingGroup.ToString(), EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("FloatingOrder", FloatingOrder.ToString(), EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("FloatingOrientation", FloatingOrientation, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("PanelResizeOrder", PanelResizeOrder.ToString(), EnumPropertyType.eText));

            return propes;
        }

        /// <summary>
        /// Names match ignoring case, and an unknown name returns before base.UpdateField, so only
        /// handled fields reach the base. value must be non-null because each branch calls
        /// value.ToString().
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "PanelId", true) == 0)
            {
                PanelId = value.ToString();
            }
            else if (string.Compare(sName, "Orientation", true) == 0)
            {
                Orientation = value.ToString();
            }
            else if (string.Compare(sName, "Show", true) == 0)
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
                // FormatException on other text such as "1" or "yes".
                Show = Convert.ToBoolean(value.ToString());
            }
            else if (string.Compare(sName, "xval", true) == 0)
            {
                // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
                // outside the Int32 range; the field keeps its old value in either case, and the
                // same holds for the other integer fields below.
                xval = Convert.ToInt32(value.ToString());
            }
            else if (string.Compare(sName, "yval", true) == 0)
            {
                yval = Convert.ToInt32(value.ToString());
            }
            else if (string.Compare(sName, "FloatingGroup", true) == 0)
            {
                FloatingGroup = Convert.ToInt32(value.ToString());
            }
            else if (string.Compare(sName, "FloatingOrder", true) == 0)
            {
                FloatingOrder = Convert.ToInt32(value.ToString());
            }
            else if (string.Compare(sName, "FloatingOrientation", true) == 0)
            {
                FloatingOrientation = value.ToString();
            }
            else if (string.Compare(sName, "PanelResizeOrder", true) == 0)
            {
                PanelResizeOrder = Convert.ToInt32(value.ToString());
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }
    }

    public class ZwToolTip
    {
        public string HelpTopic;
    }

    public class ZwCLICommand
    {
        public bool xlate = false;
        public string UID;
        public string sText;
    }

    public class ZwHelpString
    {
        public bool xlate = false;
        public string UID;
        public string sText;

        /// <summary>
        /// Lets a help string show as its plain text wherever it is listed.
        /// </summary>
        public override string ToString()
        {
            return sText;
        }
    }

    /// <summary>
    /// Command definition whose Name and HelpString are nested objects; GetProperties shows their
    /// sText and UpdateField writes it, so the nested objects themselves are never replaced.
    /// </summary>
    public class ZwMacro : ZwCUIObjectBase
    {
        public string type;
        public string Command;
        public string sSmallImage;
        public string sLargeImage;
        public string sSource;

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes pp = new ZwObjectPropertes();
            pp.Add(ZwPropertyInfo.CreateProperty("Command", Command, EnumPropertyType.eText));
            // Reads sText from the NameInfo and ZwHelpString created by the field initializers
            // further down.
            pp.Add(ZwPropertyInfo.CreateProperty("Name", Name.sText, EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("HelpString", HelpString.sText, EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("SmallImage", sSmallImage, EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("LargeImage", sLargeImage, EnumPropertyType.eText));
            return pp;
        }

        public override void UpdateField(string sName, object value)
        {
            // type is accepted here even though GetProperties does not list it, so it can be set
            // but is not shown.
            if (string.Compare(sName, "type", true) == 0)
            {
                this.type = value.ToString();
            }
            else if (string.Compare(sName, "Command", true) == 0)
            {
                this.Command = value.ToString();
            }
            else if (string.Compare(sName, "Name", true) == 0)
            {
                this.Name.sText = value.ToString();
            }
            else if (string.Compare(sName, "HelpString", true) == 0)
            {
                this.HelpString.sText = value.ToString();
            }
            else if (string.Compare(sName, "SmallImage", true) == 0)
            {
                this.sSmallImage = value.ToString();
            }
            else if (string.Compare(sName, "LargeImage", true) == 0)
            {
                this.sLargeImage = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        public override string ToString()
        {
            return Name.ToString();
        }

        public MDVersion Revision = new MDVersion();
        public MDVersion ModifiedRev = new MDVersion();
        public NameInfo Name = new NameInfo();
        public ZwHelpString HelpString = new ZwHelpString();
        public ZwCLICommand CLICommand = new ZwCLICommand();
        public ZwToolTip ToolTip = new ZwToolTip();
    }

    /// <summary>
    /// Wraps one ZwMacro with its own UID and a new-command flag. Property reads and edits go
    /// through the wrapped macro, and edits to the name or the images raise notifications.
    /// </summary>
    public class ZwMenuMacro : ZwCUIObjectBase
    {
        public ZwMacro Macro = new ZwMacro();
        public string UID;
        bool bIsNewCommand = false;

        public override ZwObjectPropertes GetProperties()
        {
            // Starts from the macro's five entries and appends the read-only UID, so the grid
            // shows six entries.
            ZwObjectPropertes pp = Macro.GetProperties();
            pp.Add(ZwPropertyInfo.CreateProperty("UID", UID, EnumPropertyType.eTextNoEdit));
            return pp;
        }

        public ZwMenuMacro()
        { }

        public ZwMenuMacro(bool bFLag)
        {
            if (bFLag == true)
            {
                // The default name is the resource text followed by the global counter G_Num,
                // which is then incremented. For example, with G_Num at 3 the name ends in "3" and
                // the next new command's name ends in "4".
                Macro.Name.sText = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3452", EnumResourceType.RT_String).ToString() + ZwWpfHelp.G_Num++;
                UID = System.Guid.NewGuid().ToString("N");
                Macro.Command = "^C^C";
            }
        }

        public override void UpdateField(string sName, object value)
        {
            // The wrapped macro is updated first, so the messages below are sent after the new
            // value is stored; names the macro does not know are ignored there.
            Macro.UpdateField(sName, value);
            if (string.Compare(sName, "Name", true) == 0)
            {
                // Both notifications carry this wrapper, not the inner macro, as their payload;
                // both name checks ignore case.
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_Notify_CommandNameChanged, this, null);
            }
            if (string.Compare(sName, "SmallImage", true) == 0 || string.Compare(sName, "LargeImage", true) == 0)
            {
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_CommandIconUpdate, this, null);
            }
            // Unlike the other classes here, base.UpdateField runs for every name, including names
            // the macro did not recognize.
            base.UpdateField(sName, value);
        }

        public override string ToString()
        {
            return Macro.ToString();
        }

        public bool IsNewCommand
        {
            get
            {
                return this.bIsNewCommand;
            }
            set
            {
                this.bIsNewCommand = value;
            }
        }
    }

    /// <summary>
    /// Adds Id, Text, KeyTip, DisplayMode and MinWidth to ZwMacro. Its GetProperties replaces the
    /// inherited list instead of extending it.
    /// </summary>
    public class ZwCustomMacro : ZwMacro
    {
        public string Id;
        public string Text;
        public string KeyTip;
        public string DisplayMode;
        public int MinWidth = 0;

        public ZwCustomMacro()
        {
        }

        public ZwCustomMacro(bool bFLag)
        {
        }

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes pp = new ZwObjectPropertes();
            pp.Add(ZwPropertyInfo.CreateProperty("Id", Id, EnumPropertyType.eTextNoEdit));
            pp.Add(ZwPropertyInfo.CreateProperty("Text", Text, EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("KeyTip", KeyTip, EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("MinWidth", MinWidth.ToString(), EnumPropertyType.eText));
            pp.Add(ZwPropertyInfo.CreateProperty("HelpString", this.HelpString, EnumPropertyType.eText));
            return pp;
        }

        /// <summary>
        /// Only its own five names are handled; any other name, including inherited ones such as
        /// Command, returns here. For a handled name, base.UpdateField is ZwMacro.UpdateField,
        /// which matches none of these five and so returns without going further up the chain.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "Id", true) == 0)
            {
                Id = value.ToString();
            }
            else if (string.Compare(sName, "Text", true) == 0)
            {
                Text = value.ToString();
            }
            else if (string.Compare(sName, "KeyTip", true) == 0)
            {
                KeyTip = value.ToString();
            }
            else if (string.Compare(sName, "DisplayMode", true) == 0)
            {
                DisplayMode = value.ToString();
            }
            else if (string.Compare(sName, "MinWidth", true) == 0)
            {
                MinWidth = Convert.ToInt32(value.ToString());
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }
    }

    /// <summary>
    /// A named group of menu macros, kept as a plain list in insertion order.
    /// </summary>
    public class ZwMacroGroup
    {
        public string Name;
        public string Citizen;
        public List<ZwMenuMacro> Macros = new List<ZwMenuMacro>();
    }

    /// <summary>
    /// Top-level holder for macro groups; xsi and xsd are kept as plain strings alongside the group
    /// names.
    /// </summary>
    public class ZwMenuGroup
    {
        public string xsi;
        public string xsd;
        public string Name;
        public string DisplayName;
        public List<ZwMacroGroup> MacroGroup = new List<ZwMacroGroup>();
    }
    #endregion

    #region QAT
    /// <summary>
    /// Quick access toolbar entry identified by Id. showName is backed by the protected m_showName,
    /// which the element-backed subclass also writes.
    /// </summary>
    public class ZwQuickAccessToolbarStandardItem : ZwCUIObjectBase
    {
        public string UID;
        public string Id;
        public string SeparatorStyle;
        public string showName
        {
            get
            {
                return m_showName;
            }
            set
            {
                m_showName = value;
            }
        }

        public MDVersion ModifiedRev = new MDVersion();
        protected string m_showName = string.Empty;

        public ZwQuickAccessToolbarStandardItem() { }

        /// <summary>
        /// The bool constructor assigns a new UID whatever bFLag is.
        /// </summary>
        public ZwQuickAccessToolbarStandardItem(bool bFLag)
        {
            UID = Guid.NewGuid().ToString("N");
        }

        public override string ToString()
        {
            return showName;
        }

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("UID", UID, EnumPropertyType.eTextNoEdit));
            propes.Add(ZwPropertyInfo.CreateProperty("Id", Id, EnumPropertyType.eTextNoEdit));
            // SeparatorStyle is listed only when Id equals "AcRibbonSeparator", ignoring case. A
            // null Id never matches, because string.Compare orders null before any string.
            if (string.Compare(Id, "AcRibbonSeparator", true) == 0)
            {
                propes.Add(ZwPropertyInfo.CreateProperty("SeparatorStyle", SeparatorStyle, EnumPropertyType.eTextNoEdit));
            }
            return propes;
        }

        /// <summary>
        /// Only UID and Id can be written; SeparatorStyle and showName are not editable through
        /// this method.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "UID", true) == 0)
            {
                UID = value.ToString();
            }
            else if (string.Compare(sName, "Id", true) == 0)
            {
                Id = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        /// <summary>
        /// The copy gets a new UID and keeps Id and showName; SeparatorStyle and ModifiedRev are
        /// left at their defaults.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwQuickAccessToolbarStandardItem item = new ZwQuickAccessToolbarStandardItem();

            item.UID = Guid.NewGuid().ToString("N");
            item.Id = Id;
            item.showName = showName;
            return item;
        }
    }

    /// <summary>
    /// Toolbar entry that mirrors a ZwRibbonElement. Its display text, property list and edits all
    /// come from or go to the element, and m_showName caches the element's text.
    /// </summary>
    public class ZwQuickAccessToolbarStandardItem2 : ZwQuickAccessToolbarStandardItem
    {
        public ZwRibbonElement m_element = null;
        public ZwQuickAccessToolbarStandardItem2() { }
        public ZwQuickAccessToolbarStandardItem2(bool bFLag) { }

        /// <summary>
        /// Setting the element refreshes the cached text from element.ToString(), or clears it to
        /// an empty string when the new element is null.
        /// </summary>
        public ZwRibbonElement element
        {
            get
            {
                return m_element;
            }
            set
            {
                m_element = value;
                if (m_element != null)
                {
                    this.m_showName = m_element.ToString();
                }
                else
                    this.m_showName = string.Empty;
            }
        }

        /// <summary>
        /// new hides the base property instead of overriding it. Code that holds this object as
        /// ZwQuickAccessToolbarStandardItem, such as ZwQuickAccessToolbar.Items, reads the base
        /// getter, which returns m_showName without refreshing it from the element.
        /// </summary>
        public new string showName
        {
            get
            {
                // Each read through this type refreshes the cache from the attached element.
                if (element != null)
                {
                    this.m_showName = element.ToString();
                }
                return this.m_showName;
            }

            set
            {
                m_showName = value;
                //修改显示文字
                if (element.Attrs.Keys.Contains("Name"))
                {
                    NameInfo name = element.Attrs["Name"] as NameInfo;
                    name.sText = value;
                }
            }
        }

        public override ZwObjectPropertes GetProperties()
        {
            // Properties come entirely from the element, so the grid shows the element's fields
            // rather than this entry's UID or Id.
            return element.GetProperties();
        }

        public override void UpdateField(string sName, object value)
        {
            // A Name edit goes to the element as Text and updates the cache. The Name update then
            // still reaches the element below, and base.UpdateField is never called.
            if (string.Compare(sName, "Name", true) == 0)
            {
                element.UpdateField("Text", value);
                this.m_showName = value.ToString();
            }
            
            element.UpdateField(sName, value);
        }

        public override string ToString()
        {
            // Returns the cached text, which changes only through the element setter, the showName
            // accessors and Name edits.
            return m_showName;
        }

        public override ZwCUIObjectBase Clone()
        {
            // The element is cloned first, so setting showName on the copy writes into the cloned
            // element's Name attribute and not into the original's; the UID is then replaced with
            // a new one.
            ZwQuickAccessToolbarStandardItem2 otherEle = new ZwQuickAccessToolbarStandardItem2();
            otherEle.element = element.Clone() as ZwRibbonElement;
            otherEle.showName = otherEle.element.ToString();
            otherEle.UID = Guid.NewGuid().ToString("N");
            return otherEle;
        }
    }

    /// <summary>
    /// Named toolbar with an ordered Items list. The list is typed to the base entry class, so it
    /// can hold plain and element-backed entries alike.
    /// </summary>
    public class ZwQuickAccessToolbar : ZwCUIObjectBase
    {
        public string UID;
        public string Alias;

        public MDVersion ModifiedRev = new MDVersion();
        public NameInfo Name = new NameInfo();

        public List<ZwQuickAccessToolbarStandardItem> Items = new List<ZwQuickAccessToolbarStandardItem>();

        public ZwQuickAccessToolbar()
        {

        }

        /// <summary>
        /// The bool constructor assigns a new UID whatever bFLag is.
        /// </summary>
        public ZwQuickAccessToolbar(bool bFLag)
        {
            UID = Guid.NewGuid().ToString("N");
        }

        public override string ToString()
        {
            return Name.sText;
        }

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("UID", UID, EnumPropertyType.eTextNoEdit));
            propes.Add(ZwPropertyInfo.CreateProperty("Alias", Alias, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("Name", Name.sText, EnumPropertyType.eText));
            return propes;
        }

        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "Alias", true) == 0)
            {
                Alias = value.ToString();
            }
            else if (string.Compare(sName, "Name", true) == 0)
            {
                Name.sText = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        public override ZwCUIObjectBase Clone()
        {
            // The (true) constructor already assigns a UID, which is replaced again below. Each
            // item is cloned through its virtual Clone, so element-backed entries stay
            // element-backed in the copy.
            ZwQuickAccessToolbar tar = new ZwQuickAccessToolbar(true);
            tar.Alias = Alias;
            tar.Name = Name.Clone();
            tar.UID = Guid.NewGuid().ToString("N");
            foreach (ZwQuickAccessToolbarStandardItem item in this.Items)
            {
                ZwQuickAccessToolbarStandardItem NewItem = item.Clone() as ZwQuickAccessToolbarStandardItem;
                tar.Items.Add(NewItem);
            }
            // The copy's name becomes the resource text, a space and the old name: with resource
            // text R and name "Main", the result is R + " Main". A null old name concatenates as
            // empty, which leaves R followed by a space.
            string strCopy = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3768", EnumResourceType.RT_String).ToString();
            tar.Name.sText = strCopy + " " + tar.Name.sText;
            return tar;
        }
    }

    /// <summary>
    /// Top-level holder for the toolbar list; xsi and xsd are kept as plain strings.
    /// </summary>
    public class ZwQuickAccessToolbarRoot
    {
        public string xsi;
        public string xsd;
        public List<ZwQuickAccessToolbar> qat = new List<ZwQuickAccessToolbar>();
    }

    #endregion

    #region Ribbon
    /// <summary>
    /// Reference from a tab to a panel by PanelId. It does not derive from ZwCUIObjectBase, so it
    /// has no property list or field editing.
    /// </summary>
    public class ZwRibbonPanelSourceReference
    {
        public string UID;
        public string PanelId;
        public string ResizeStyle;

        /// <summary>
        /// The copy gets a new UID and a cloned ModifiedRev, and keeps PanelId and ResizeStyle.
        /// </summary>
        public ZwRibbonPanelSourceReference Clone()
        {
            ZwRibbonPanelSourceReference newItem = new ZwRibbonPanelSourceReference();
            newItem.UID = Guid.NewGuid().ToString("N");
            newItem.PanelId = PanelId;
            newItem.ResizeStyle = ResizeStyle;
            newItem.ModifiedRev = ModifiedRev.Clone();
            return newItem;
        }

        public MDVersion ModifiedRev = new MDVersion();
    }

    /// <summary>
    /// Ribbon tab whose ordered panel references live in pPanels. ToString prefers Name and falls
    /// back to Text.
    /// </summary>
    public class ZwRibbonTabSource : ZwCUIObjectBase
    {
        public string Text;
        public string UID;
        public string KeyTip;
        public string DisplayType;
        public string Alias;
        public MDVersion ModifiedRev = new MDVersion();
        public NameInfo Name = new NameInfo();
        public List<ZwRibbonPanelSourceReference> pPanels = new List<ZwRibbonPanelSourceReference>();

        public ZwRibbonTabSource() { }
        /// <summary>
        /// ModifiedRev comes from MDVersion.NewMDVersion() whether or not bFlag is true; only the
        /// default Text and the UID depend on the flag.
        /// </summary>
        public ZwRibbonTabSource(bool bFlag)
        {
            if (bFlag == true)
            {
                Text = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3413", EnumResourceType.RT_String).ToString();
                UID = Guid.NewGuid().ToString("N");
            }
            ModifiedRev = MDVersion.NewMDVersion();
        }

        public override string ToString()
        {
            // Text is used only when Name.sText is null; an empty name string is returned as it
            // is.
            if (Name.sText == null)
                return Text;
            return Name.sText;
        }

        /// <summary>
        /// Name and Alias are not listed here, although UpdateField accepts Name.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("UID", UID, EnumPropertyType.eTextNoEdit));
            propes.Add(ZwPropertyInfo.CreateProperty("Text", Text, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("KeyTip", KeyTip, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("DisplayType", DisplayType, EnumPropertyType.eText));
            return propes;
        }

        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "UID", true) == 0)
            {
                UID = value.ToString();
            }
            else if (string.Compare(sName, "Text", true) == 0)
            {
                Text = value.ToString();
            }
            else if (string.Compare(sName, "KeyTip", true) == 0)
            {
                KeyTip = value.ToString();
            }
            else if (string.Compare(sName, "DisplayType", true) == 0)
            {
                DisplayType = value.ToString();
            }
            else if (string.Compare(sName, "Name", true) == 0)
            {
                Name.sText = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        /// <summary>
        /// Uses the parameterless constructor, so no default text or resource lookup happens before
        /// the fields are copied. Each panel reference is cloned with its own new UID, and the name
        /// gets the same resource prefix as a toolbar copy.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwRibbonTabSource tar = new ZwRibbonTabSource();
            tar.Text = Text;
            tar.KeyTip = KeyTip;
            tar.DisplayType = DisplayType;
            tar.ModifiedRev = ModifiedRev.Clone();
            tar.Name = Name.Clone();
            tar.Alias = Alias;
            tar.UID = Guid.NewGuid().ToString("N");
            foreach (ZwRibbonPanelSourceReference item in this.pPanels)
            {
                ZwRibbonPanelSourceReference NewItem = item.Clone();
                tar.pPanels.Add(NewItem);
            }
            string strCopy = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3768", EnumResourceType.RT_String).ToString();
            tar.Name.sText = strCopy + " " + tar.Name.sText;
            return tar;
        }
    }

    /// <summary>
    /// Holds a Rule and a Tabs string of tab names separated by ';'.
    /// </summary>
    public class ZwRibbonTabSelector
    {
        public string Rule;
        public string UID;
        public string Tabs;

        public string[] GetTabNames()
        {
            // Null or empty Tabs gives null, not an empty array, so callers must check for null
            // before iterating.
            if (string.IsNullOrEmpty(Tabs))
                return null;
            // With a separator, empty pieces are dropped: "Home;;Insert;" gives ["Home",
            // "Insert"], and ";" alone gives an empty array. Without a separator, the whole string
            // is the single name, spaces included.
            if (Tabs.Contains(';'))
            {
                char[] cs = { ';' };
                return Tabs.Split(cs, StringSplitOptions.RemoveEmptyEntries);
            }
            return new string[] { Tabs };
        }

        public MDVersion ModifiedRev = new MDVersion();
    }

    /// <summary>
    /// Launcher attached to a panel; CommandID and KeyTip are shown for editing, and UID can also
    /// be written.
    /// </summary>
    public class ZwDialogBoxLauncher : ZwCUIObjectBase
    {
        public string UID;
        public string CommandID;
        public string CommandType;
        public string KeyTip;

        /// <summary>
        /// The copy gets a new UID and a cloned ModifiedRev, and keeps the command fields.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwDialogBoxLauncher ins = new ZwDialogBoxLauncher();
            ins.UID = Guid.NewGuid().ToString("N");
            ins.CommandID = CommandID;
            ins.CommandType = CommandType;
            ins.KeyTip = KeyTip;
            ins.ModifiedRev = ModifiedRev.Clone();
            return ins;
        }

        /// <summary>
        /// Every launcher shows the same localized label, whatever its command.
        /// </summary>
        public override string ToString()
        {
            return ZwWpfHelp.m_ResCenter.GetResource("ID_RB3065", EnumResourceType.RT_String).ToString();
        }

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("CommandID", CommandID, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("KeyTip", KeyTip, EnumPropertyType.eText));
            return propes;
        }

        /// <summary>
        /// KeyTip is listed by GetProperties and is accepted here alongside UID and CommandID.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "UID", true) == 0)
            {
                UID = value.ToString();
            }
            else if (string.Compare(sName, "CommandID", true) == 0)
            {
                CommandID = value.ToString();
            }
            else if (string.Compare(sName, "KeyTip", true) == 0)
            {
                KeyTip = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        public MDVersion ModifiedRev = new MDVersion();
    }

    public class ZwRibbonPanelBreak
    {
        public string UID;
        public string Id;
        /// <summary>
        /// The copy gets a new UID and a cloned ModifiedRev, and keeps Id.
        /// </summary>
        public ZwRibbonPanelBreak Clone()
        {
            ZwRibbonPanelBreak ins = new ZwRibbonPanelBreak();
            ins.UID = Guid.NewGuid().ToString("N");
            ins.Id = Id;
            ins.ModifiedRev = ModifiedRev.Clone();
            return ins;
        }

        public MDVersion ModifiedRev = new MDVersion();
    }

    /// <summary>
    /// Its bool constructor calls the base parameterless constructor, so the flag handling is
    /// repeated here. Clone is inherited and builds a ZwRibbonTabSource, so a cloned instance has
    /// the base type.
    /// </summary>
    public class ZwRibbonTabSourceInContext : ZwRibbonTabSource
    {
        public ZwRibbonTabSourceInContext() { }
        public ZwRibbonTabSourceInContext(bool bFlag)
        {
            if (bFlag == true)
            {
                Text = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3413", EnumResourceType.RT_String).ToString();
                UID = Guid.NewGuid().ToString("N");
            }
            ModifiedRev = MDVersion.NewMDVersion();
        }
    }

    /// <summary>
    /// Ribbon panel with a first row Row1, further rows in Row2, a panel break and a dialog box
    /// launcher. Edits to Name or Text are broadcast through m_MsgCenter together with the panel
    /// UID.
    /// </summary>
    public class ZwRibbonPanelSource : ZwCUIObjectBase
    {
        public string UID;
        public MDVersion ModifiedRev = new MDVersion();
        public NameInfo Name = new NameInfo();
        public string Text;
        public bool HiddenInEditor = false;
        public ZwDialogBoxLauncher DialogBoxLauncher = new ZwDialogBoxLauncher();
        public ZwRibbonRow Row1 = new ZwRibbonRow();
        public ZwRibbonPanelBreak panelBreak = new ZwRibbonPanelBreak();
        public List<ZwRibbonRow> Row2 = new List<ZwRibbonRow>();

        public string KeyTip;
        public string Alias;
        /// <summary>
        /// When true, the next Name edit also copies the name into Text. It starts false, and
        /// nothing in this class sets it to true.
        /// </summary>
        public bool bNewlyCreated = false;


        public override string ToString()
        {
            return Name.sText;
        }

        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes propes = new ZwObjectPropertes();
            propes.Add(ZwPropertyInfo.CreateProperty("UID", UID, EnumPropertyType.eTextNoEdit));
            propes.Add(ZwPropertyInfo.CreateProperty("Text", Text, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("KeyTip", KeyTip, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("Name", Name.sText, EnumPropertyType.eText));
            propes.Add(ZwPropertyInfo.CreateProperty("Alias", Alias, EnumPropertyType.eText));
            return propes;
        }
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "UID", true) == 0)
            {
                UID = value.ToString();
            }
            else if (string.Compare(sName, "Text", true) == 0)
            {
                Text = value.ToString();
                // The message carries the raw value object and this panel's UID, not the panel
                // itself.
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_Notify_PanelTextChanged, value
                    , UID);
            }
            else if (string.Compare(sName, "KeyTip", true) == 0)
            {
                KeyTip = value.ToString();
            }
            else if (string.Compare(sName, "Name", true) == 0)
            {
                Name.sText = value.ToString();
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_Notify_PanelNameChanged, value
                    , UID);

                // Only the first Name edit after creation renames Text as well, because the flag
                // is cleared before Text is set. For example, a new panel renamed to "Draw" gets
                // Text "Draw" and sends two messages, the name change first and then the text
                // change.
                if (bNewlyCreated)
                {
                    bNewlyCreated = false;
                    Text = value.ToString();
                    ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_Notify_PanelTextChanged, value, UID);
                }
            }
            else if (string.Compare(sName, "Alias", true) == 0)
            {
                Alias = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }

        public ZwRibbonPanelSource() { }
        /// <summary>
        /// Name and Text get the same resource text, and Name gets its own sUID, separate from the
        /// panel UID. bNewlyCreated is not set here.
        /// </summary>
        public ZwRibbonPanelSource(bool bFlag)
        {
            if (bFlag == true)
            {
                Name.sText = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3414", EnumResourceType.RT_String).ToString();
                Name.sUID = Guid.NewGuid().ToString("N");
                Text = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3414", EnumResourceType.RT_String).ToString();
                UID = Guid.NewGuid().ToString("N");
                ModifiedRev = MDVersion.NewMDVersion();
                HiddenInEditor = false;
            }
        }

        public override ZwCUIObjectBase Clone()
        {
            // The nested launcher, rows and name are cloned rather than shared, and the copy gets
            // a new UID. bNewlyCreated is not copied, so the copy's first Name edit leaves Text
            // alone. Unlike toolbar and tab copies, the name gets no prefix.
            ZwRibbonPanelSource tar = new ZwRibbonPanelSource();
            tar.Alias = this.Alias;
            tar.DialogBoxLauncher = this.DialogBoxLauncher.Clone() as ZwDialogBoxLauncher;
            tar.HiddenInEditor = this.HiddenInEditor;
            tar.KeyTip = this.KeyTip;
            tar.ModifiedRev = this.ModifiedRev.Clone();
            tar.Name = this.Name.Clone();
            // panelBreak is cloned, like the rows and the dialog launcher, so the copy gets its
            // own break object with a fresh UID.
            tar.panelBreak = this.panelBreak.Clone();
            tar.Row1 = this.Row1.Clone();
            foreach (ZwRibbonRow row in this.Row2)
            {
                tar.Row2.Add(row.Clone());
            }
            tar.Text = this.Text;
            tar.UID = Guid.NewGuid().ToString("N");
            return tar;
        }
    }
    #endregion


}
