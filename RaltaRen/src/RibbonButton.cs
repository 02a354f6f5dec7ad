/*
 * Two ribbon panel child elements, RibbonButton and RibbonControl, are defined here, each a
 * CuiObject that keeps its settings as string fields. read fills those fields from the filer's
 * current node and then its child nodes, and write builds a node with the same attribute names, so
 * the two must stay in step. clone/copyFrom keep the source UID, while wclone/wcopyFrom give the
 * copy a fresh random UID. The Prop* properties edit the same fields for the property grid, some
 * with validation, and the ICuiControl and tree-node members report a fixed leaf shape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZcadCui;

namespace RaltaRen
{
    /// <summary>
    /// A ribbon button whose style is stored as a string that is never left empty, plus an optional
    /// GroupName child and a ModifiedRev child.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class RibbonButton : CuiObject, ICuiControl, ICuiRibbonPanelSourceChildren
    {
        #region cui编译，读写属性
        /// <summary>
        /// These protected fields back both the raw properties used by read, write and copy and the
        /// Prop* properties shown in the grid, so a change through either path is seen by the
        /// other.
        /// </summary>
        protected string mId;
        protected string mText;
        /// <summary>
        /// The initializer, the getter and the setter all fall back to "SmallWithoutText", so
        /// ButtonStyle can never read as null or empty.
        /// </summary>
        protected string mButtonStyle = "SmallWithoutText";
        protected string mKeyTip;
        protected GroupName mGroupName;

        [Browsable(false)]
        public string Id { get { return mId; } set { mId = value; } }

        [Browsable(false)]
        public string Text { get { return mText; } set { mText = value; } }

        [Browsable(false)]
        public string ButtonStyle
        {
            // The getter repeats the fallback because a subclass can assign the protected field
            // directly and bypass the setter.
            get
            {
                if (string.IsNullOrEmpty(mButtonStyle))
                {
                    return "SmallWithoutText";
                }

                return mButtonStyle;
            }

            set
            {
                // Null or empty input becomes the default, so write always emits a ButtonStyle
                // attribute.
                if (string.IsNullOrEmpty(value))
                {
                    mButtonStyle = "SmallWithoutText";
                    return;
                }

                mButtonStyle = value;
            }
        }

        [Browsable(false)]
        public string KeyTip { get { return mKeyTip; } set { mKeyTip = value; } }

        [Browsable(false)]
        public GroupName GroupName { get { return mGroupName; } set { mGroupName = value; } }

        #endregion

        /// <summary>
        /// Localized names of the four property categories, resolved through DbResourceUtil each
        /// time an instance is created.
        /// </summary>
        private List<string> categorys = new List<string> { DbResourceUtil.GetString("IDPC_DISPLAY_NAME"), 
                                                            DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
																										        DbResourceUtil.GetString("IDPC_ACCESS_NAME"),
																												    DbResourceUtil.GetString("IDPC_ADVANCE_NAME")
																											    };

        /// <summary>
        /// The constructor only sets mName; UID and ModifiedRev stay unset until init, read or a
        /// copy method fills them.
        /// </summary>
        public RibbonButton(Database db)
            : base(db)
        {
            mName = "RibbonButton";
        }

        public void init()
        {
            // The prefix marks the element type and CuiRandom.GetRandom(5) supplies the suffix;
            // nothing here checks the result against UIDs already in the database.
            UID = "ID_RBTN_" + CuiRandom.GetRandom(5);
            Id = string.Empty;
            Text = string.Empty;

            ButtonStyle = "SmallWithoutText";
            // A new ModifiedRev must have init called on it before it is written, unlike the bare
            // one that write creates when none exists.
            this.ModifiedRev = new ModifiedRev(this.Database);
            this.ModifiedRev.init();
        }

        /// <summary>
        /// Returns true for ten ribbon element types, so a dragged object of any of them is treated
        /// as a sibling. Because the test uses is, subclasses of these types also match, and a null
        /// dragObj gives false.
        /// </summary>
        public override bool isBrother(CuiObject dragObj)
        {
            if ((dragObj is MenuMacro)
                  || (dragObj is RibbonCommandButton)
                  || (dragObj is RibbonSplitButton)
                  || (dragObj is RibbonSeparator)
                  || (dragObj is RibbonRowPanel)
                  || (dragObj is RibbonButton)
                  || (dragObj is RibbonControl)
                  || (dragObj is RibbonGalleryControl)
                  || (dragObj is RibbonToggleButton)
                  || (dragObj is RibbonDataBoundDropDown))
                return true;

            return false;
        }

        #region IFileData
        /// <summary>
        /// base.read runs first; if it fails, its status is returned and none of this object's
        /// fields are touched.
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus status = FilerStatus.kOk;
            if ((status = base.read(filer, cc)) != FilerStatus.kOk)
            {
                return status;
            }

            // Missing attributes become null, except ButtonStyle, which falls back to
            // "SmallWithoutText" both through the default argument and through the setter.
            ZalraTia.Node node = filer.CurrentNode;
            this.UID = node.getAttribute("UID", null);
            this.Id = node.getAttribute("Id", null);
            this.Text = node.getAttribute("Text", null);
            this.ButtonStyle = node.getAttribute("ButtonStyle", "SmallWithoutText");
            this.KeyTip = node.getAttribute("KeyTip", null);
            // If there is no child node, the filer status is returned straight away and GroupName
            // and ModifiedRev keep their current values.
            node = filer.seekChild(1);
            if (node == null)
            {
                return filer.Status;
            }

            // Walks every sibling child. Names other than GroupName and ModifiedRev are skipped,
            // and if a name appears twice, the last one read wins.
            while (node != null)
            {
                switch (node.Name)
                {
                    case "GroupName":
                        GroupName groupName = new GroupName(this.Database);
                        // Each child object reads from the filer's current position, so it is
                        // created and read before the loop advances with nextNode.
                        groupName.read(filer, cc);
                        this.GroupName = groupName;
                        break;
                    case "ModifiedRev":
                        ModifiedRev modifiedrev = new ModifiedRev(this.Database);
                        modifiedrev.read(filer, cc);
                        this.ModifiedRev = modifiedrev;
                        break;
                }
                node = filer.nextNode();
            }
            // Returns the filer to the owning node so the caller continues at its own level rather
            // than inside this button's children.
            filer.seekOwner();
            return filer.Status;
        }

        /// <summary>
        /// Attributes with null values are left off the node, but ButtonStyle is always written
        /// because its getter never returns null.
        /// </summary>
        public override FilerStatus write(CuiWriteFiler filer)
        {
            ZalraTia.Node node = filer.createAndAddNode("RibbonButton");
            if (this.UID != null)
            {
                node.setAttribute("UID", null, this.UID);
            }

            if (this.Id != null)
            {
                node.setAttribute("Id", null, this.Id);
            }

            if (this.Text != null)
            {
                node.setAttribute("Text", null, this.Text);
            }

            if (this.ButtonStyle != null)
            {
                node.setAttribute("ButtonStyle", null, this.ButtonStyle);
            }

            if (this.KeyTip != null)
            {
                node.setAttribute("KeyTip", null, this.KeyTip);
            }

            // CurrentNode must point at the new node before the children are written, so that they
            // are added under this button.
            filer.CurrentNode = node;

            if (this.GroupName != null)
            {
                this.GroupName.write(filer);
            }

            // When there is no ModifiedRev, one is created through the field before writing, so
            // saved output always carries a ModifiedRev child and the object itself is changed by
            // the save.
            if (this.ModifiedRev == null)
            {
                this.mModifiedRev = new ModifiedRev(this.Database);
            }

            // After the step above this check always passes.
            if (this.ModifiedRev != null)
            {
                this.ModifiedRev.write(filer);
            }

            // The return is kOk whatever the child writes did, so their failures are not reported
            // here.
            filer.seekOwner();
            return FilerStatus.kOk;
        }

        #endregion
        #region ICloneable
        /// <summary>
        /// The copy is built in the target database and gets the same UID as this button through
        /// copyFrom.
        /// </summary>
        public override CuiObject clone(Database db)
        {
            RibbonButton tmp = new RibbonButton(db);
            tmp.copyFrom(this);
            return tmp;
        }

        /// <summary>
        /// Scalar values are copied as they are, and the children are cloned into this object's
        /// Database so the copy does not share them with the source. If the source has no GroupName
        /// or ModifiedRev, this object keeps the one it already had.
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (base.copyFrom(cuiObjSrc, true))
            {
                RibbonButton btnSrc = cuiObjSrc as RibbonButton;
                // The UID is copied verbatim, so the source and the copy carry the same element
                // ID.
                this.UID = btnSrc.UID;
                this.Id = btnSrc.Id;
                this.Text = btnSrc.Text;
                this.ButtonStyle = btnSrc.ButtonStyle;
                this.KeyTip = btnSrc.KeyTip;
                if (btnSrc.GroupName != null)
                {
                    this.GroupName = btnSrc.GroupName.clone(this.Database) as GroupName;
                }

                if (btnSrc.ModifiedRev != null)
                {
                    this.ModifiedRev = btnSrc.ModifiedRev.clone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as clone but routed through wcopyFrom, so the copy gets a new UID.
        /// </summary>
        public override CuiObject wclone(Database db)
        {
            RibbonButton tmp = new RibbonButton(db);
            tmp.wcopyFrom(this);
            return tmp;
        }

        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (base.wcopyFrom(cuiObjSrc))
            {
                RibbonButton btnSrc = cuiObjSrc as RibbonButton;
                // A new "ID_RBTN_" UID replaces the source's, and the children are copied with
                // wclone too, so the copy gets its own identity.
                this.UID = "ID_RBTN_" + CuiRandom.GetRandom(5);
                this.Id = btnSrc.Id;
                this.Text = btnSrc.Text;
                this.ButtonStyle = btnSrc.ButtonStyle;
                this.KeyTip = btnSrc.KeyTip;
                if (btnSrc.GroupName != null)
                {
                    this.GroupName = btnSrc.GroupName.wclone(this.Database) as GroupName;
                }

                if (btnSrc.ModifiedRev != null)
                {
                    this.ModifiedRev = btnSrc.ModifiedRev.wclone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }

        #endregion

        #region 属性设计

        /// <summary>
        /// Edits mText directly, the same value exposed by Text and ControlName.
        /// </summary>
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyOrder(1)]
        [CuiPropertyDisplayName("RaltaRen_PropDisplayText_DisplayName")]
        [CuiPropertyDescription("RaltaRen_RibbonTabSource_PropDisplayText_Description")]
        public string PropDisplayText { get { return mText; } set { mText = value; } }

        /// <summary>
        /// Turns the stored string into the enum for the grid. "LargeWithHorizontalText", in any
        /// letter case, is shown as LargeWithText, and any string that fails to parse shows as
        /// SmallWithoutText. Example: "largewithhorizontaltext" is rewritten to "LargeWithText" and
        /// then parsed ignoring case.
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropButtonStyle_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyButtonStyle_Description")]
        [CuiPropertyOrder(2)]
        public eButtonStyle PropButtonStyle
        {
            get
            {
                var tmp = ButtonStyle;
                // The stored horizontal variant is kept until the user picks a style, because the
                // setter then stores the enum name and replaces it.
                if (string.Compare(tmp, "LargeWithHorizontalText", true ) == 0 )
                {
                    tmp = "LargeWithText";
                }

                eButtonStyle style = eButtonStyle.SmallWithoutText;
                if (Enum.TryParse(tmp, true, out style))
                {
                    return style;
                }
                else
                {
                    return eButtonStyle.SmallWithoutText;
                }
            }
            set
            {
                // Enum.GetName returns null for a value with no named member, and the ButtonStyle
                // setter turns that into "SmallWithoutText".
                ButtonStyle = Enum.GetName(typeof(eButtonStyle), value);
            }
        }

        /// <summary>
        /// Reads null when there is no GroupName. Setting any value, even null, creates a GroupName
        /// on demand, which write then emits as a child.
        /// </summary>
        [CuiPropertyDescription("RaltaRen_RibbonCommandButton_PropGroupName_Description")]
        [CuiPropertyOrder(3)]
        [CuiPropertyDisplayName("RaltaRen_PropGroupName_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        public string PropGroupName
        {
            get
            {
                if (mGroupName != null)
                {
                    return this.mGroupName.AbcText;
                }
                return null;
            }
            set
            {
                if (mGroupName != null)
                {
                    this.mGroupName.AbcText = value;
                }
                else
                {
                    this.mGroupName = new GroupName(this.Database);
                    this.mGroupName.AbcText = value;
                }
            }
        }

        /// <summary>
        /// A value is stored only when CuiAttributeHelper.KeyHintsCheck accepts it; a rejected
        /// value is dropped silently and the old key tip stays. Browsable(false) keeps it out of
        /// the grid despite its category attributes.
        /// </summary>
        [Browsable(false)]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        [CuiPropertyOrder(4)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        public string PropKeyHints
        {
            get
            {
                return mKeyTip;
            }
            set
            {
                if (CuiAttributeHelper.KeyHintsCheck(value))
                {
                    mKeyTip = value;
                }
            }
        }

        /// <summary>
        /// A read-only view of mUID, so the element ID can be seen but not edited here.
        /// </summary>
        [Browsable(false)]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyOrder(5)]
        [CuiPropertyDisplayName("RaltaRen_PropElementID_DisplayName")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        public override string PropElementID
        {
            get
            {
                return mUID;
            }
        }

        #endregion

        #region 私有属性

        /// <summary>
        /// A read-only Id marked Browsable(true), so it is listed while the other Id accessors are
        /// hidden.
        /// </summary>
        [CuiPropertyOrder(6)]
        [CuiPropertyDisplayName("RaltaRen_PropID_DisplayName")]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        [Browsable(true)]
        public string PropID
        {
            get
            {
                return Id;
            }
        }
        #endregion

        /// <summary>
        /// HasSubNode, SubNodeCount and SubNodeList describe a leaf. SubNodeList returns null
        /// rather than an empty list.
        /// </summary>
        [Browsable(false)]
        public bool HasSubNode
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public int SubNodeCount
        {
            get
            {
                return 0;
            }
        }

        [Browsable(false)]
        public List<ICuiTreeNode> SubNodeList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Not assigned by read, init or the copy methods in this class, so whoever places the
        /// button must set it.
        /// </summary>
        [Browsable(false)]
        public RibbonPanelSource RibbonPanelSource { get; set; }

        [Browsable(false)]
        public bool PropertyGridVisible { get { return true; } }

        #region ICuiControl

        /// <summary>
        /// Both ControlName and the editable display text return mText.
        /// </summary>
        [Browsable(false)]
        public string ControlName { get { return mText; } }

        /// <summary>
        /// Returns the string "RibbonControl", the same value RibbonControl reports.
        /// </summary>
        [Browsable(false)]
        public string ControlType { get { return "RibbonControl"; } }

        #endregion
    }

    /// <summary>
    /// A ribbon control element with width limits, a key tip and small and large images, and no
    /// GroupName. It offers only a delete command, allows copy and disallows rename.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class RibbonControl : CuiObject, ICuiControl, ICuiRibbonPanelSourceChildren
    {
        #region cui编译，读写属性
        protected string mId;
        protected string mText;
        /// <summary>
        /// The widths are held as strings. Only PropMinWidth and PropMaxWidth check their range and
        /// order; the raw properties and read store anything.
        /// </summary>
        protected string mMinWidth;
        protected string mMaxWidth;
        protected string mKeyTip;
        /// <summary>
        /// Image references are kept as plain strings and written as attributes only when they are
        /// non-null.
        /// </summary>
        protected string mSmallImage;
        protected string mLargeImage;

        [Browsable(false)]
        public string Id { get { return mId; } set { mId = value; } }

        [Browsable(false)]
        public string Text { get { return mText; } set { mText = value; } }

        [Browsable(false)]
        public string MinWidth { get { return mMinWidth; } set { mMinWidth = value; } }

        [Browsable(false)]
        public string MaxWidth { get { return mMaxWidth; } set { mMaxWidth = value; } }

        [Browsable(false)]
        public string KeyTip { get { return mKeyTip; } set { mKeyTip = value; } }

        [Browsable(false)]
        public string SmallImage { get { return mSmallImage; } set { mSmallImage = value; } }

        [Browsable(false)]
        public string LargeImage { get { return mLargeImage; } set { mLargeImage = value; } }
        #endregion

        /// <summary>
        /// Localized names of four categories, resolved through DbResourceUtil each time an
        /// instance is created.
        /// </summary>
        private List<string> categorys = new List<string> {   DbResourceUtil.GetString("IDPC_DISPLAY_NAME"), 
																												    DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
																												    DbResourceUtil.GetString("IDPC_ADVANCE_NAME"),
																												    DbResourceUtil.GetString("IDPC_IMAGE_NAME")
																											    };
        public RibbonControl(Database db)
            : base(db)
        {
            mName = "RibbonControl";
        }

        #region 初始化函数
        /// <summary>
        /// Unlike RibbonButton.init, this sets no style, width or image, so those start out null
        /// and are left off write's output.
        /// </summary>
        public void init()
        {
            UID = "ID_RCTRL_" + CuiRandom.GetRandom(5);
            Id = string.Empty;
            Text = string.Empty;
            this.ModifiedRev = new ModifiedRev(this.Database);
            this.ModifiedRev.init();
        }
        #endregion
        #region IFileData
        /// <summary>
        /// Reads eight attributes. Width values from the file are stored without the 50 to 1000
        /// range check or the min/max order check.
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus status = FilerStatus.kOk;
            if ((status = base.read(filer, cc)) != FilerStatus.kOk)
            {
                return status;
            }

            ZalraTia.Node node = filer.CurrentNode;
            this.UID = node.getAttribute("UID", null);
            this.Id = node.getAttribute("Id", null);
            this.Text = node.getAttribute("Text", null);
            this.MinWidth = node.getAttribute("MinWidth", null);
            this.MaxWidth = node.getAttribute("MaxWidth", null);
            this.KeyTip = node.getAttribute("KeyTip", null);

            this.SmallImage = node.getAttribute("SmallImage", null);
            this.LargeImage = node.getAttribute("LargeImage", null);
            // Only the first child is examined. If it is not ModifiedRev it is skipped, and no
            // later children are read.
            node = filer.seekChild(1);
            if (node == null)  // 没有子节点则返回
            {
                return filer.Status;
            }

            if (node.Name == "ModifiedRev")
            {
                ModifiedRev modifiedRev = new ModifiedRev(this.Database);
                modifiedRev.read(filer, cc);
                this.ModifiedRev = modifiedRev;
            }

            // Returns the filer to the owner node, matching the seekChild above.
            filer.seekOwner();
            return filer.Status;
        }

        /// <summary>
        /// Writes each non-null attribute, points CurrentNode at the new node and then writes
        /// ModifiedRev beneath it.
        /// </summary>
        public override FilerStatus write(CuiWriteFiler filer)
        {
            ZalraTia.Node node = filer.createAndAddNode("RibbonControl");

            if (this.UID != null)
            {
                node.setAttribute("UID", null, this.UID);
            }

            if (this.Id != null)
            {
                node.setAttribute("Id", null, this.Id);
            }

            if (this.Text != null)
            {
                node.setAttribute("Text", null, this.Text);
            }

            if (this.MinWidth != null)
            {
                node.setAttribute("MinWidth", null, this.MinWidth);
            }

            if (this.MaxWidth != null)
            {
                node.setAttribute("MaxWidth", null, this.MaxWidth);
            }

            if (this.KeyTip != null)
            {
                node.setAttribute("KeyTip", null, this.KeyTip);
            }

            if (this.SmallImage != null)
            {
                node.setAttribute("SmallImage", null, this.SmallImage);
            }

            if (this.LargeImage != null)
            {
                node.setAttribute("LargeImage", null, this.LargeImage);
            }

            filer.CurrentNode = node;

            // As in RibbonButton.write, a missing ModifiedRev is created through the field so the
            // saved node always has one.
            if (this.ModifiedRev == null)
            {
                this.mModifiedRev = new ModifiedRev(this.Database);
            }

            if (this.ModifiedRev != null)
            {
                this.ModifiedRev.write(filer);
            }

            // Child write results are not checked; the method always reports kOk.
            filer.seekOwner();
            return FilerStatus.kOk;
        }
        #endregion

        #region ICloneable
        public override CuiObject clone(Database db)
        {
            RibbonControl tmp = new RibbonControl(db);
            tmp.copyFrom(this);
            return tmp;
        }

        /// <summary>
        /// Copies all eight scalar values, including the source UID, and clones ModifiedRev into
        /// this Database. A null ModifiedRev in the source leaves this object's own one in place.
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (base.copyFrom(cuiObjSrc, true))
            {
                RibbonControl btnSrc = cuiObjSrc as RibbonControl;
                this.UID = btnSrc.UID;
                this.Id = btnSrc.Id;
                this.Text = btnSrc.Text;
                this.MinWidth = btnSrc.MinWidth;
                this.MaxWidth = btnSrc.MaxWidth;
                this.KeyTip = btnSrc.KeyTip;
                this.SmallImage = btnSrc.SmallImage;
                this.LargeImage = btnSrc.LargeImage;
                if (btnSrc.ModifiedRev != null)
                {
                    this.ModifiedRev = btnSrc.ModifiedRev.clone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies through wcopyFrom, so the result gets a new UID instead of the source's.
        /// </summary>
        public override CuiObject wclone(Database db)
        {
            RibbonControl tmp = new RibbonControl(db);
            tmp.wcopyFrom(this);
            return tmp;
        }

        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (base.wcopyFrom(cuiObjSrc))
            {
                RibbonControl btnSrc = cuiObjSrc as RibbonControl;
                // A fresh "ID_RCTRL_" UID keeps the copy's element ID apart from the source's.
                this.UID = "ID_RCTRL_" + CuiRandom.GetRandom(5);
                this.Id = btnSrc.Id;
                this.Text = btnSrc.Text;
                this.MinWidth = btnSrc.MinWidth;
                this.MaxWidth = btnSrc.MaxWidth;
                this.KeyTip = btnSrc.KeyTip;
                this.SmallImage = btnSrc.SmallImage;
                this.LargeImage = btnSrc.LargeImage;
                if (btnSrc.ModifiedRev != null)
                {
                    this.ModifiedRev = btnSrc.ModifiedRev.wclone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }
        #endregion
        #region override getMenuCommands

        /// <summary>
        /// Adds only a DeleteMenuCmd and does not call the base method, so this object offers
        /// delete and nothing more.
        /// </summary>
        public override void getMenuCommands(List<CuiObjectMenuCommand> cmds)
        {
            DeleteMenuCmd cmd = new DeleteMenuCmd(this);
            cmds.Add(cmd);
        }
        #endregion

        /// <summary>
        /// Rename is turned off while copy stays available.
        /// </summary>
        [Browsable(false)]
        public override bool IsSupportRenameCmd
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override bool IsSupportCopyCmd
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Accepts the same ten sibling types as RibbonButton.isBrother, so either element can be
        /// dropped next to the other.
        /// </summary>
        public override bool isBrother(CuiObject dragObj)
        {
            if ((dragObj is MenuMacro)
                  || (dragObj is RibbonCommandButton)
                  || (dragObj is RibbonSplitButton)
                  || (dragObj is RibbonSeparator)
                  || (dragObj is RibbonRowPanel)
                  || (dragObj is RibbonButton)
                  || (dragObj is RibbonControl)
                  || (dragObj is RibbonGalleryControl)
                  || (dragObj is RibbonToggleButton)
                  || (dragObj is RibbonDataBoundDropDown))
                return true;

            return false;
        }

        #region 属性设计
        /// <summary>
        /// A read-only name taken from mText, the same value as ControlName.
        /// </summary>
        [CuiPropertyOrder(1)]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyDisplayName("RaltaRen_PropName_DisplayName")]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropName_Description")]
        public override string PropName
        {
            get
            {
                return mText;
            }
        }

        /// <summary>
        /// Stores a value only when KeyHintsCheck accepts it and silently keeps the old key tip
        /// otherwise. It is hidden from the grid by Browsable(false).
        /// </summary>
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [Browsable(false)]
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        [CuiPropertyOrder(4)]
        public string PropKeytip
        {
            get
            {
                return mKeyTip;
            }
            set
            {
                if (CuiAttributeHelper.KeyHintsCheck(value))
                {
                    mKeyTip = value;
                }
            }
        }

        /// <summary>
        /// A read-only mId; nothing in the grid can change it.
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropID_DisplayName")]
        [CuiPropertyDescription("RaltaRen_QuickAccessToolbarStandardItem_PropId_Description")]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyOrder(5)]
        public string PropID { get { return mId; } }

        /// <summary>
        /// The image editor attribute supplies the grid's editing UI, and the setter stores
        /// whatever string comes back without checking it.
        /// </summary>
        [CuiPropertyOrder(6)]
        [CuiPropertyDisplayName("RaltaRen_PropSmallImage_DisplayName")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropSmallImage_Description")]
        public string PropSmallImage
        {
            get
            {
                return mSmallImage;
            }
            set
            {
                mSmallImage = value;
            }
        }

        [CuiPropertyDisplayName("RaltaRen_PropLargeImage_DisplayName")]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropLargeImage_Description")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyOrder(7)]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        public string PropLargeImage
        {
            get
            {
                return this.LargeImage;
            }
            set
            {
                this.LargeImage = value;
            }
        }
        /// <summary>
        /// A new minimum is kept only if IntRangeCheck(50, 1000, value) passes and it does not
        /// exceed the current maximum. Example: with mMaxWidth "300", setting "400" fails 400 &lt;=
        /// 300 and is ignored, while "200" is stored. With no maximum set, any in-range value is
        /// accepted.
        /// </summary>
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropMinWidth_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropMinWidth_DisplayName")]
        [CuiPropertyOrder(2)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        public string PropMinWidth
        {
            get
            {
                return mMinWidth;
            }
            set
            {
                if (CuiAttributeHelper.IntRangeCheck(50, 1000, value))
                {
                    if ((mMaxWidth == null) || ((mMaxWidth != null) && (Convert.ToInt32(value) <= Convert.ToInt32(mMaxWidth))))
                    {
                        mMinWidth = value;
                    }
                }
            }
        }

        /// <summary>
        /// The mirror of PropMinWidth. Example: with mMinWidth "200", setting "150" fails 150 &gt;=
        /// 200 and is dropped, while "250" is kept. Equal values pass both checks, so min and max
        /// may match.
        /// </summary>
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropMaxWidth_Description")]
        [CuiPropertyOrder(3)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDisplayName("RaltaRen_PropMaxWidth_DisplayName")]
        public string PropMaxWidth
        {
            get
            {
                return mMaxWidth;
            }
            set
            {
                if (CuiAttributeHelper.IntRangeCheck(50, 1000, value))
                {
                    if ((mMinWidth == null) || ((mMinWidth != null) && (Convert.ToInt32(value) >= Convert.ToInt32(mMinWidth))))
                    {
                        mMaxWidth = value;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reports a leaf node: no children, a count of zero and a null list rather than an empty
        /// one.
        /// </summary>
        [Browsable(false)]
        public bool HasSubNode
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public int SubNodeCount
        {
            get
            {
                return 0;
            }
        }

        [Browsable(false)]
        public List<ICuiTreeNode> SubNodeList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Not set by read, init or the copy methods, so the containing panel source must be
        /// assigned by the code that places this control.
        /// </summary>
        [Browsable(false)]
        public RibbonPanelSource RibbonPanelSource { get; set; }

        [Browsable(false)]
        public bool PropertyGridVisible => true;

        /// <summary>
        /// Returns mText, so the control's name is the text written as the Text attribute.
        /// </summary>
        [Browsable(false)]
        public string ControlName { get { return mText; } }

        [Browsable(false)]
        public string ControlType { get { return "RibbonControl"; } }
    }
}
