/*
 * Models one ribbon command button and its two text children, a group name and a tooltip title. A
 * button reads and writes itself as a RibbonCommandButton node that has attributes and nested
 * GroupName, TooltipTitle and ModifiedRev child nodes; each child class writes one node whose
 * content is its text. The button stores only a MenuMacroID. Its command name, macro, description,
 * label and images live on the database's menu macro with that ID, which is looked up lazily and
 * then read and written through. copyFrom keeps the IDs, while wcopyFrom gives the copy and its
 * children new random UIDs and clones the referenced macro into the target database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalraTia;

namespace RaltaRen
{
    /// <summary>
    /// A button is a leaf in the tree and points at a menu macro by MenuMacroID. Property-grid
    /// values under Prop* and the preview values under Cmd* mostly forward to that macro rather
    /// than to fields of this class.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute(typeof(PropertySorter))]
    public class RibbonCommandButton : CuiObject, ICuiRibbonPanelSourceChildren, ICuiTreeNode, ICuiPanelPreview, ICuiCommand, ICuiData
    {
        /// <summary>
        /// Localized names of the six property categories, fetched with the same resource keys that
        /// the CuiPropertyCategroy attributes below use. Field initializers run per instance, so
        /// every new button makes these six lookups.
        /// </summary>
        List<String> categorys = new List<string>()
        {
            DbResourceUtil.GetString("IDPC_DISPLAY_NAME") ,
            DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
            DbResourceUtil.GetString("IDPC_COMMAND_NAME") ,
            DbResourceUtil.GetString("IDPC_ACCESS_NAME") ,
            DbResourceUtil.GetString("IDPC_ADVANCE_NAME") ,
            DbResourceUtil.GetString("IDPC_IMAGE_NAME")
        };

        /// <summary>
        /// Backing fields shared by the plain properties, the Prop* wrappers and read/write;
        /// PropName and PropKeyHints write mText and mKeyTip directly, bypassing Text and KeyTip.
        /// </summary>
        protected String mId = null;
        protected String mText = null;
        protected String mMenuMacroID = null;
        protected String mKeyTip = null;
        protected GroupName mGroupName = null;
        protected TooltipTitle mTooltipTitle = null;
        /// <summary>
        /// Same default that ButtonStyle substitutes for null or empty, so the stored style is
        /// never empty once it goes through the property.
        /// </summary>
        protected String mButtonStyle = "SmallWithoutText";
        /// <summary>
        /// Cache filled only by GetMenuMacro; none of the copy, read or init paths set it.
        /// </summary>
        protected MenuMacro mMenuMacro = null;

        [System.ComponentModel.Browsable(false)]
        public String Id
        {
            get { return mId; }
            set { mId = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public String Text
        {
            get { return mText; }
            set { mText = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public string ButtonStyle
        {
            // Null or empty is reported as "SmallWithoutText", so write always emits a ButtonStyle
            // attribute.
            get
            {
                if (string.IsNullOrEmpty(mButtonStyle))
                    return "SmallWithoutText";
                return mButtonStyle;
            }
            // Null or empty input is stored as the default rather than as given; for example,
            // setting "" leaves mButtonStyle equal to "SmallWithoutText".
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    mButtonStyle = "SmallWithoutText";
                    return;
                }
                mButtonStyle = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String MenuMacroID
        {
            get { return mMenuMacroID; }
            set { mMenuMacroID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public String KeyTip
        {
            get { return mKeyTip; }
            set { mKeyTip = value; }
        }


        [System.ComponentModel.Browsable(false)]
        public GroupName GroupName
        {
            get { return mGroupName; }
            set { mGroupName = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public TooltipTitle TooltipTitle
        {
            get { return mTooltipTitle; }
            set { mTooltipTitle = value; }
        }



        /// <summary>
        /// Only sets mName to the type name "RibbonCommandButton". UID, children and defaults are
        /// left for init or read, so a bare constructed button has no TooltipTitle or ModifiedRev
        /// yet.
        /// </summary>
        public RibbonCommandButton(Database db) : base(db)
        {
            this.mName = typeof(RibbonCommandButton).Name;
        }

        /// <summary>
        /// Prepares a new button: a random UID with prefix "ID_RBTN_", fixed Id
        /// "ZwRibbonCommandButton", empty text and key tip, the default style, and freshly
        /// initialized TooltipTitle and ModifiedRev children. MenuMacroID and GroupName stay null
        /// here and must be assigned by the caller for the Prop* command properties to return
        /// anything.
        /// </summary>
        public void init()
        {
            this.UID = "ID_RBTN_" + CuiRandom.GetRandom(5, true);

            this.Id = "ZwRibbonCommandButton";
            this.Text = String.Empty;
            this.ButtonStyle = "SmallWithoutText";
            this.KeyTip = String.Empty;

            this.TooltipTitle = new TooltipTitle(this.Database);
            this.TooltipTitle.init();
            this.ModifiedRev = new ModifiedRev(this.Database);
            this.ModifiedRev.init();
        }

        #region CuiObject Interface
        /// <summary>
        /// Base read runs first, and any status other than kOk is passed straight back before this
        /// node's attributes are touched.
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus fs;
            if ((fs = base.read(filer, cc)) != FilerStatus.kOk) { return fs; }

            Node pNode = filer.CurrentNode;
            this.UID = pNode.getAttribute("UID", null);
            this.Id = pNode.getAttribute("Id", null);
            this.Text = pNode.getAttribute("Text", null);
            // Missing ButtonStyle falls back to "SmallWithoutText". The other attributes fall back
            // to null, which the ButtonStyle setter would not allow.
            this.ButtonStyle = pNode.getAttribute("ButtonStyle", "SmallWithoutText");
            this.MenuMacroID = pNode.getAttribute("MenuMacroID", null);
            this.KeyTip = pNode.getAttribute("KeyTip", null);

            // Steps into the children. With no child the method returns here with filer.Status;
            // only the loop path below calls seekOwner to step back up to the owner.
            pNode = filer.seekChild(1);
            if (null == pNode)
                return filer.Status;
            while (null != pNode)
            {
                // Each child reads itself from the filer's current node, and a new object replaces
                // any child set earlier. Nodes with other names are skipped, so unknown elements
                // are dropped on the next write.
                switch (pNode.Name)
                {
                    case "GroupName":
                        GroupName gn = new GroupName(this.Database);
                        gn.read(filer, cc);
                        this.GroupName = gn;
                        break;
                    case "TooltipTitle":
                        TooltipTitle tt = new TooltipTitle(this.Database);
                        tt.read(filer, cc);
                        this.TooltipTitle = tt;
                        break;
                    case "ModifiedRev":
                        ModifiedRev mk = new ModifiedRev(this.Database);
                        mk.read(filer, cc);
                        this.ModifiedRev = mk;
                        break;
                    default:
                        break;
                }
                pNode = filer.nextNode();
            }
            filer.seekOwner();
            return filer.Status;
        }

        public override FilerStatus write(CuiWriteFiler filer)
        {
            // Attributes are written only when non-null. Setting CurrentNode to the new node makes
            // the children below nest inside it, and seekOwner at the end moves back up.
            Node node = filer.createAndAddNode("RibbonCommandButton", false);

            if (this.UID != null) { node.setAttribute("UID", null, this.UID); }
            if (this.Id != null) { node.setAttribute("Id", null, this.Id); }
            if (this.Text != null) { node.setAttribute("Text", null, this.Text); }
            if (this.ButtonStyle != null) { node.setAttribute("ButtonStyle", null, this.ButtonStyle); }
            if (this.MenuMacroID != null) { node.setAttribute("MenuMacroID", null, this.MenuMacroID); }
            if (this.KeyTip != null) { node.setAttribute("KeyTip", null, this.KeyTip); }
            filer.CurrentNode = node;

            if (this.GroupName != null)
            {
                this.GroupName.write(filer);
            }

            if (this.TooltipTitle != null)
            {
                this.TooltipTitle.write(filer);
            }

            // A missing ModifiedRev is created here through the base field and without init, so
            // every written button carries a ModifiedRev element and read finds one next time.
            if (this.ModifiedRev == null)
            {
                this.mModifiedRev = new ModifiedRev(this.Database);
            }
            if (this.ModifiedRev != null)
            {
                this.ModifiedRev.write(filer);
            }
            filer.seekOwner();
            return FilerStatus.kOk;
        }

        /// <summary>
        /// Full copy into a new button bound to db; IDs are kept, so the clone shares UID and
        /// MenuMacroID with the source.
        /// </summary>
        public override CuiObject clone(Database db)
        {
            RibbonCommandButton cln = new RibbonCommandButton(db);
            cln.copyFrom(this);
            return cln;
        }

        /// <summary>
        /// Copies this class's fields after the base copy succeeds. The cast assumes cuiObjSrc is a
        /// RibbonCommandButton. Each child is cloned into this object's database only when the
        /// source has one; a null child on the source leaves this object's child unchanged rather
        /// than clearing it.
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (!base.copyFrom(cuiObjSrc, true))
                return false;

            RibbonCommandButton rtb = cuiObjSrc as RibbonCommandButton;
            this.UID = rtb.UID;
            this.Id = rtb.Id;
            this.Text = rtb.Text;
            this.ButtonStyle = rtb.ButtonStyle;
            this.MenuMacroID = rtb.MenuMacroID;
            this.KeyTip = rtb.KeyTip;

            if (rtb.GroupName != null)
            {
                this.GroupName = rtb.GroupName.clone(this.Database) as GroupName;
            }
            if (rtb.TooltipTitle != null)
            {
                this.TooltipTitle = rtb.TooltipTitle.clone(this.Database) as TooltipTitle;
            }
            if (rtb.ModifiedRev != null)
            {
                this.ModifiedRev = rtb.ModifiedRev.clone(this.Database) as ModifiedRev;
            }
            return true;
        }

        /// <summary>
        /// Copy meant to live beside its source: wcopyFrom gives it new UIDs and its own copy of
        /// the command macro.
        /// </summary>
        public override CuiObject wclone(Database db)
        {
            RibbonCommandButton cln = new RibbonCommandButton(db);
            cln.wcopyFrom(this);
            return cln;
        }

        /// <summary>
        /// Fields are copied first, with a fresh "ID_RBTN_" UID, and the children are wcloned so
        /// that they get fresh UIDs too. The referenced macro is then cloned from the source
        /// database's menu group into this database's, and MenuMacroID is repointed to the clone's
        /// UID. If the source database or its menu group is null, or the macro clone comes back
        /// null, the method returns false after the fields are already copied, and MenuMacroID
        /// still holds the source's ID.
        /// </summary>
        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (!base.wcopyFrom(cuiObjSrc))
                return false;
            RibbonCommandButton rtb = cuiObjSrc as RibbonCommandButton;
            this.UID = "ID_RBTN_" + CuiRandom.GetRandom(5, true);
            this.Id = rtb.Id;
            this.Text = rtb.Text;
            this.ButtonStyle = rtb.ButtonStyle;
            this.MenuMacroID = rtb.MenuMacroID;
            this.KeyTip = rtb.KeyTip;

            if (rtb.GroupName != null)
            {
                this.GroupName = rtb.GroupName.wclone(this.Database) as GroupName;
            }
            if (rtb.TooltipTitle != null)
            {
                this.TooltipTitle = rtb.TooltipTitle.wclone(this.Database) as TooltipTitle;
            }
            if (rtb.ModifiedRev != null)
            {
                this.ModifiedRev = rtb.ModifiedRev.wclone(this.Database) as ModifiedRev;
            }

            string srcMenuMacroId = rtb.MenuMacroID;
            Database srcdb = rtb.Database;
            if (null == srcdb || null == srcdb.MenuGroup)
                return false;

            // This call dereferences this.Database.MenuGroup directly, so the target database must
            // already have a menu group.
            MenuMacro menuMacro = this.Database.MenuGroup.CloneInsertedMenuMacro(srcMenuMacroId, srcdb);
            if (null == menuMacro)
                return false;

            MenuMacroID = menuMacro.UID;

            return true;
        }
        #endregion

        #region ICuiObject Interface
        /// <summary>
        /// Adds only a delete command to the context menu; rename is turned off below and copy is
        /// allowed.
        /// </summary>
        public override void getMenuCommands(List<CuiObjectMenuCommand> cmds)
        {
            DeleteMenuCmd menucmd = new DeleteMenuCmd(this);
            cmds.Add(menucmd);
        }

        [System.ComponentModel.Browsable(false)]
        public override bool IsSupportRenameCmd
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool IsSupportCopyCmd
        {
            get { return true; }
        }
        #endregion

        #region ICuiTreeNode Interface
        [System.ComponentModel.Browsable(false)]
        public bool HasSubNode
        {
            get { return false; }
        }

        /// <summary>
        /// True when the dragged object is one of the ten listed ribbon or macro types. Because
        /// `is` also matches subclasses, derived types of any of them are accepted as well.
        /// </summary>
        public override bool isBrother(CuiObject dragObj)
        {
            if (dragObj is MenuMacro || dragObj is RibbonCommandButton || dragObj is RibbonSplitButton || dragObj is RibbonSeparator || dragObj is RibbonRowPanel || dragObj is RibbonButton || dragObj is RibbonControl || dragObj is RibbonGalleryControl || dragObj is RibbonToggleButton || dragObj is RibbonDataBoundDropDown)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Leaf node: count 0 and a null list. Callers need to check HasSubNode or SubNodeCount
        /// before walking SubNodeList.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SubNodeCount
        {
            get { return 0; }
        }

        [System.ComponentModel.Browsable(false)]
        public List<ICuiTreeNode> SubNodeList
        {
            get { return null; }
        }
        #endregion

        #region ICuiObject Attibutes
        [CuiPropertyOrder(1)]
        [System.ComponentModel.Browsable(true)]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropName_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropName_DisplayName")]
        public override string PropName
        {
            // When no text is set, the command name from the linked macro is shown instead, so an
            // empty label displays as the macro's command name, or null if none is found.
            get
            {
                if (string.IsNullOrEmpty(mText))
                    return this.PropCommandName;
                return this.mText;
            }
            // Both the two-character sequences \r and \n typed as text become a carriage return;
            // for example, the typed text A\nB is stored as "A", carriage return, "B". Replace is
            // called on value directly, so value must not be null.
            set
            {
                String text = value;
                text = text.Replace(@"\r", "\r");
                text = text.Replace(@"\n", "\r");
                mText = text;
            }
        }

        [CuiPropertyOrder(2)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyButtonStyle_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropButtonStyle_DisplayName")]
        public eButtonStyle PropButtonStyle
        {
            // "LargeWithHorizontalText" (in any case) is first mapped to "LargeWithText" and then
            // parsed case-insensitively into eButtonStyle. A string that doesn't parse, such as
            // "Bogus", is shown as SmallWithoutText, while ButtonStyle itself still holds "Bogus".
            get
            {
                string text = this.ButtonStyle;
                if (string.Compare(text, "LargeWithHorizontalText", true) == 0)
                {
                    text = "LargeWithText";
                }
                eButtonStyle eBtnStyle = eButtonStyle.SmallWithoutText;
                bool bSuccess = Enum.TryParse<eButtonStyle>(text, true, out eBtnStyle);
                if (bSuccess)
                    return eBtnStyle;
                return eButtonStyle.SmallWithoutText;
            }
            set
            {
                // Stores the enum member's name, so after a round trip through this setter the
                // string always matches an eButtonStyle name.
                this.ButtonStyle = Enum.GetName(typeof(eButtonStyle), value);
            }
        }

        [CuiPropertyOrder(3)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [System.ComponentModel.Browsable(false)]
        [CuiPropertyDisplayName("RaltaRen_PropGroupName_DisplayName")]
        [CuiPropertyDescription("RaltaRen_RibbonCommandButton_PropGroupName_Description")]
        public String PropGroupName
        {
            // Null when there is no GroupName child.
            get
            {
                if (null != this.mGroupName)
                    return this.mGroupName.AbcText;
                return null;
            }
            // A missing GroupName is created without calling init, so unlike AttTooltipTitle no
            // "ID_RBGN_" UID is assigned here and xlate keeps its field default of false.
            set
            {
                if (null != this.mGroupName)
                {
                    this.mGroupName.AbcText = value;
                    return;
                }
                this.mGroupName = new GroupName(this.Database);
                this.mGroupName.AbcText = value;
            }
        }

        [CuiPropertyOrder(4)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropCommandName_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropCommandName_DisplayName")]
        public string PropCommandName
        {
            // Getters of the macro-backed properties return null and setters do nothing when
            // GetMenuMacro finds no macro, for example while MenuMacroID is null; a value set then
            // is silently lost.
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropCommandName;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropCommandName = value;
                }
            }
        }

        [CuiPropertyOrder(5)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropDescription_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropDescription_DisplayName")]
        public string PropDescription
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropDescription;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropDescription = value;
                }
            }
        }

        /// <summary>
        /// Hidden from the grid, but still readable and writable through the linked macro like the
        /// visible ones.
        /// </summary>
        [CuiPropertyOrder(6)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [System.ComponentModel.Browsable(false)]
        [CuiPropertyDescription("RaltaRen_ButtonItem_PropExtendedHelpFile_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropExtendedHelpFile_DisplayName")]
        public string PropExtendedHelpFile
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropExtendedHelpFile;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropExtendedHelpFile = value;
                }
            }
        }

        [CuiPropertyOrder(7)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [CuiPropertyDescription("RaltaRen_ToolbarButton_PropCommandDisplayName_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropCommandDisplayName_DisplayName")]
        public string PropCommandDisplayName
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropCommandDisplayName;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropCommandDisplayName = value;
                }
            }
        }

        /// <summary>
        /// Edited with the long-string editor; the value itself lives on the linked macro.
        /// </summary>
        [CuiPropertyOrder(8)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [CuiPropertyDescription("RaltaRen_ButtonItem_PropMacro_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropMacro_DisplayName")]
        [System.ComponentModel.Editor(typeof(CuiLongStringEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        public string PropMacro
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropMacro;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropMacro = value;
                }
            }
        }

        /// <summary>
        /// Marked read-only for the grid, but the setter still forwards to the macro for code
        /// callers.
        /// </summary>
        [CuiPropertyOrder(9)]
        [CuiPropertyCategroy("IDPC_COMMAND_NAME")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Editor(typeof(CuiLabelEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyDescription("RaltaRen_ButtonItem_PropLabel_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropLabel_DisplayName")]
        public string PropLabel
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropLabel;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropLabel = value;
                }
            }
        }

        [CuiPropertyOrder(10)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [System.ComponentModel.Browsable(false)]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        public String PropKeyHints
        {
            // KeyTip and PropKeyHints share mKeyTip. Here a value is kept only when
            // CuiAttributeHelper.KeyHintsCheck accepts it; otherwise the previous key tip stays,
            // with no error raised.
            get { return mKeyTip; }
            set
            {
                if (CuiAttributeHelper.KeyHintsCheck(value))
                    mKeyTip = value;
                else
                    return;
            }
        }

        [CuiPropertyOrder(11)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropTooltipTitle_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropTooltipTitle_DisplayName")]
        public String AttTooltipTitle
        {
            // Null when there is no TooltipTitle child.
            get
            {
                if (null == this.mTooltipTitle)
                    return null;
                return this.mTooltipTitle.AbcText;
            }
            // A missing TooltipTitle is created and initialized first, so it gets an "ID_RBTT_"
            // UID and xlate true before the text is assigned.
            set
            {
                if (null != this.mTooltipTitle)
                {
                    this.mTooltipTitle.AbcText = value;
                    return;
                }
                this.mTooltipTitle = new TooltipTitle(this.Database);
                this.mTooltipTitle.init();
                this.mTooltipTitle.AbcText = value;
            }
        }

        [CuiPropertyOrder(12)]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropElementID1_DisplayName")]
        [System.ComponentModel.Browsable(true)]
        public override String PropElementID
        {
            // Read-only here: the element ID shown is the linked macro's ID, and GetMenuMacro uses
            // it as the lookup key.
            get { return this.MenuMacroID; }
        }

        [CuiPropertyOrder(13)]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropElementID2_DisplayName")]
        public String PropElementID2
        {
            // The button's own UID, shown next to the macro ID.
            get { return this.UID; }
        }

        [CuiPropertyOrder(14)]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropSmallImage_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropSmallImage_DisplayName")]
        public string PropSmallImage
        {
            // Image names are stored on the linked macro, not on the button.
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropSmallImage;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropSmallImage = value;
                }
            }
        }

        [CuiPropertyOrder(15)]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropLargeImage_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropLargeImage_DisplayName")]
        public string PropLargeImage
        {
            get
            {
                this.GetMenuMacro();
                if (null == this.mMenuMacro)
                    return null;
                return this.mMenuMacro.PropLargeImage;
            }
            set
            {
                this.GetMenuMacro();
                if (null != this.mMenuMacro)
                {
                    this.mMenuMacro.PropLargeImage = value;
                }
            }
        }
        #endregion

        #region PrivateMethod
        /// <summary>
        /// Lazy lookup of the linked macro by PropElementID. Once a macro is cached, it is returned
        /// as is; the database lookup runs again only while the cache is null, so a missing ID or
        /// database makes every macro-backed property call retry.
        /// </summary>
        private void GetMenuMacro()
        {
            if (null != this.mMenuMacro)
                return;
            if (null == this.PropElementID)
            {
                return;
            }
            Database db = this.Database;
            if (null == db)
                return;
            this.mMenuMacro = db.GetMenuMarco(this.PropElementID);
        }
        #endregion

        #region RibbonPanel
        [System.ComponentModel.Browsable(false)]
        public RaltaRen.RibbonPanelSource RibbonPanelSource { get; set; }
        #endregion

        #region ICuiPanelPreview

        [System.ComponentModel.Browsable(false)]
        public bool PropertyGridVisible
        {
            // Always visible in the preview's property grid.
            get
            {
                return true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String CmdBigImage
        {
            get { return this.PropLargeImage; }
            set { this.PropLargeImage = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public String CmdSmallImage
        {
            get { return this.PropSmallImage; }
            set { this.PropSmallImage = value; }
        }

        /// <summary>
        /// CmdSmallImage and CmdNormalImage both map to PropSmallImage, so setting either one
        /// changes the other.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String CmdNormalImage
        {
            get { return this.PropSmallImage; }
            set { this.PropSmallImage = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public String CommandLocalName
        {
            get { return this.PropCommandName; }
            set { this.PropCommandName = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public String CommandSource
        {
            // Name of the database's menu group; null when the database or its menu group is
            // missing.
            get
            {
                Database db = this.Database;
                if (null == db) return null;
                MenuGroup mg = db.MenuGroup;
                if (null == mg) return null;
                return mg.MenuGroupName;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String CommandMenuMacroID
        {
            get
            {
                // Same value as PropElementID, which is the MenuMacroID.
                return this.PropElementID;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Boolean CmdIsSeparator { get { return false; } }

        #endregion
    }

    /// <summary>
    /// Text child of a button, written as a GroupName node whose content is the text and whose
    /// attributes are xlate and UID.
    /// </summary>
    public class GroupName : CuiObject
    {
        protected bool mbXlate = false;

        public bool xlate
        {
            get { return this.mbXlate; }
            set { this.mbXlate = value; }
        }

        public GroupName(Database db) : base(db) { this.mName = typeof(GroupName).Name; }

        public void init()
        {
            this.mbXlate = false;
            // init writes mUID directly with prefix "ID_RBGN_" and resets xlate to false.
            this.mUID = "ID_RBGN_" + RaltaRen.CuiRandom.GetRandom(5, true);
        }

        public string AbcText
        {
            get { return this.mValue; }
            set { this.mValue = value; }
        }

        #region CuiObject Interface
        /// <summary>
        /// A missing xlate reads as false. bool.Parse accepts only true or false (ignoring case and
        /// surrounding white space) and throws FormatException on any other text. The node content
        /// becomes the text.
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus fs;
            if ((fs = base.read(filer, cc)) != FilerStatus.kOk) { return fs; }

            Node pNode = filer.CurrentNode;
            this.xlate = bool.Parse(pNode.getAttribute("xlate", "false"));
            this.UID = pNode.getAttribute("UID", null);
            this.mValue = pNode.Content;

            return filer.Status;
        }

        public override FilerStatus write(CuiWriteFiler filer)
        {
            Node node = filer.createAndAddNode("GroupName", false);

            // xlate is always written, lowercased from bool.ToString, so True is saved as "true".
            // UID and content are written only when non-null.
            node.setAttribute("xlate", null, this.xlate.ToString().ToLower());
            if (null != this.UID) { node.setAttribute("UID", null, this.UID); }
            if (null != this.Value) { node.Content = this.Value; }
            filer.CurrentNode = node;
            filer.seekOwner();
            return FilerStatus.kOk;
        }

        public override CuiObject clone(Database db)
        {
            GroupName cln = new GroupName(db);
            cln.copyFrom(this);
            return cln;
        }

        /// <summary>
        /// Only xlate and UID are copied here; anything else is left to base.copyFrom. The cast
        /// assumes the source is a GroupName.
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (!base.copyFrom(cuiObjSrc, true))
                return false;

            GroupName rgn = cuiObjSrc as GroupName;
            this.xlate = rgn.xlate;
            this.UID = rgn.UID;
            return true;
        }

        public override CuiObject wclone(Database db)
        {
            GroupName cln = new GroupName(db);
            cln.wcopyFrom(this);
            return cln;
        }

        /// <summary>
        /// Like copyFrom, but a fresh "ID_RBGN_" UID replaces the source's.
        /// </summary>
        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (!base.wcopyFrom(cuiObjSrc))
                return false;
            GroupName rgn = cuiObjSrc as GroupName;
            this.xlate = rgn.xlate;
            this.UID = "ID_RBGN_" + RaltaRen.CuiRandom.GetRandom(5, true);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Same layout as GroupName, written as a TooltipTitle node, except that init defaults xlate to
    /// true and clears the text.
    /// </summary>
    public class TooltipTitle : CuiObject
    {
        protected bool mbXlate = false;

        public bool xlate
        {
            get { return this.mbXlate; }
            set { this.mbXlate = value; }
        }

        public TooltipTitle(Database db) : base(db) { this.mName = typeof(TooltipTitle).Name; }

        /// <summary>
        /// Goes through the properties rather than the fields, so an existing title passed through
        /// init loses its text and gets an "ID_RBTT_" UID.
        /// </summary>
        public void init()
        {
            this.xlate = true;
            this.UID = "ID_RBTT_" + RaltaRen.CuiRandom.GetRandom(5, true);
            this.AbcText = null;
        }

        public string AbcText
        {
            get { return this.mValue; }
            set { this.mValue = value; }
        }

        #region CuiObject Interface
        /// <summary>
        /// Same parsing as GroupName.read: a missing xlate reads as false even though init defaults
        /// it to true, so a written title keeps its value only because write always emits xlate.
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus fs;
            if ((fs = base.read(filer, cc)) != FilerStatus.kOk) { return fs; }

            Node pNode = filer.CurrentNode;
            this.xlate = bool.Parse(pNode.getAttribute("xlate", "false"));
            this.UID = pNode.getAttribute("UID", null);
            this.mValue = pNode.Content;

            return filer.Status;
        }

        public override FilerStatus write(CuiWriteFiler filer)
        {
            Node node = filer.createAndAddNode("TooltipTitle", false);

            node.setAttribute("xlate", null, this.xlate.ToString().ToLower());
            if (null != this.UID) { node.setAttribute("UID", null, this.UID); }
            if (null != this.Value) { node.Content = this.Value; }
            filer.CurrentNode = node;
            filer.seekOwner();
            return FilerStatus.kOk;
        }

        public override CuiObject clone(Database db)
        {
            TooltipTitle cln = new TooltipTitle(db);
            cln.copyFrom(this);
            return cln;
        }

        /// <summary>
        /// Copies xlate and UID; the cast assumes a TooltipTitle source.
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (!base.copyFrom(cuiObjSrc, true))
                return false;

            TooltipTitle rgn = cuiObjSrc as TooltipTitle;
            this.xlate = rgn.xlate;
            this.UID = rgn.UID;
            return true;
        }

        public override CuiObject wclone(Database db)
        {
            TooltipTitle cln = new TooltipTitle(db);
            cln.wcopyFrom(this);
            return cln;
        }

        /// <summary>
        /// A fresh "ID_RBTT_" UID replaces the source's so that the copy doesn't share its ID.
        /// </summary>
        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (!base.wcopyFrom(cuiObjSrc))
                return false;
            TooltipTitle rgn = cuiObjSrc as TooltipTitle;
            this.xlate = rgn.xlate;
            this.UID = "ID_RBTT_" + RaltaRen.CuiRandom.GetRandom(5, true);
            return true;
        }
        #endregion
    }
}
