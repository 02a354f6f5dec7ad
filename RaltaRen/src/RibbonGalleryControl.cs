/*
 * Models a ribbon gallery control with text, width limits, key tip, images and a display mode,
 * stored as attributes of a "RibbonGalleryControl" node with an optional ModifiedRev child. read
 * and write must use matching attribute names. DisplayMode is always written as an enum name and
 * falls back to ComboBox on read when it is missing or does not parse. clone and copyFrom keep the
 * UID, while wclone and wcopyFrom generate a new "ID_RCTRL_" one. The Att members are what the
 * property grid edits, and their width setters keep MinWidth no greater than MaxWidth.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Internal;
using System.Drawing.Design;
namespace RaltaRen
{
    /// <summary>
    /// Ribbon控件
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class RibbonGalleryControl : CuiObject, ICuiControl, ICuiRibbonPanelSourceChildren, ICuiTreeNode, ICuiPanelPreview, ICuiData
    {
        #region 构造函数

        public RibbonGalleryControl(Database db)
            : base(db)
        {

            // Only mName is set here; Text, the widths and the images start null, and mDisplayMode
            // starts at ComboBox from its initializer.
            mName = "RibbonGalleryControl";

        }
        /// <summary>
        /// Localized names of four property categories, looked up through DbResourceUtil each time
        /// an instance is created.
        /// </summary>
        List<string> categorys = new List<string>
        {
            DbResourceUtil.GetString("IDPC_DISPLAY_NAME"),
            DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
            DbResourceUtil.GetString("IDPC_ADVANCE_NAME"),
            DbResourceUtil.GetString("IDPC_IMAGE_NAME")
        };

        #endregion

        #region 成员

        protected string mId;
        protected string mText;
        /// <summary>
        /// Widths are kept as strings; the width setters convert them with Convert.ToInt32 only
        /// when comparing one against the other.
        /// </summary>
        protected string mMinWidth;
        protected string mMaxWidth;
        protected string mKeyTip;
        protected string mSmallImage;
        protected string mLargeImage;
        /// <summary>
        /// Defaults to ComboBox, the same value that init and read fall back to.
        /// </summary>
        protected eDisplayMode mDisplayMode = eDisplayMode.ComboBox;


        [Browsable(false)]
        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }

        [Browsable(false)]
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        [Browsable(false)]
        public string MinWidth
        {
            get { return mMinWidth; }
            set { mMinWidth = value; }
        }

        [Browsable(false)]
        public string MaxWidth
        {
            get { return mMaxWidth; }
            set { mMaxWidth = value; }
        }

        [Browsable(false)]
        public string KeyTip
        {
            get { return mKeyTip; }
            set { mKeyTip = value; }
        }

        [Browsable(false)]
        public string SmallImage
        {
            get { return mSmallImage; }
            set { mSmallImage = value; }
        }

        [Browsable(false)]
        public string LargeImage
        {
            get { return mLargeImage; }
            set { mLargeImage = value; }
        }

        [Browsable(false)]
        public eDisplayMode DisplayMode
        {
            get { return mDisplayMode; }
            set { mDisplayMode = value; }
        }
        #endregion

        #region 成员方法

        /// <summary>
        /// Gives a new control a UID with the "ID_RCTRL_" prefix, empty text, ComboBox mode and an
        /// initialized ModifiedRev. Id, the widths, the key tip and the images are left as they
        /// are.
        /// </summary>
        public void init()
        {
            this.UID = "ID_RCTRL_" + CuiRandom.GetRandom(5, true);
            mText = string.Empty;
			mDisplayMode = eDisplayMode.ComboBox;

            this.ModifiedRev = new ModifiedRev(this.Database);
            this.ModifiedRev.init();
        }


        /// <summary>
        /// 从文件中读取成员信息。
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer,ConvertContext cc)
        {
            FilerStatus es = FilerStatus.kOk;
            // The base class reads its part first; a status other than kOk is returned before any
            // attribute of this control is read.
            if ((es = base.read(filer,cc)) != FilerStatus.kOk)
            {
                return es;
            }
            ZalraTia.Node node = filer.CurrentNode;
            // These assign through the plain properties, so values from the file skip the range
            // and key-tip checks in the Att setters. For example, MinWidth="2000" with
            // MaxWidth="100" is loaded as it stands.
            UID = node.getAttribute("UID", null);
            Id = node.getAttribute("Id", null);
            Text = node.getAttribute("Text", null);
            MinWidth = node.getAttribute("MinWidth", null);
            MaxWidth = node.getAttribute("MaxWidth", null);
            KeyTip = node.getAttribute("KeyTip", null);
            this.SmallImage = node.getAttribute("SmallImage", null);
            this.LargeImage = node.getAttribute("LargeImage", null);

            // A missing, empty or unparseable DisplayMode all end at ComboBox; parsing ignores
            // case, so "combobox" is accepted.
            string sDisplayMode = node.getAttribute("DisplayMode", null);

            if (string.IsNullOrEmpty(sDisplayMode))
            {
                this.DisplayMode = eDisplayMode.ComboBox;
            }
            else
            {
                eDisplayMode etype = eDisplayMode.ComboBox;
                if (Enum.TryParse<eDisplayMode>(sDisplayMode, true, out etype))
                {
                    this.DisplayMode = etype;
                }
                else
                {
                    this.DisplayMode = eDisplayMode.ComboBox;
                }
            }
            #region ModifiedRev
            // Only the first child is examined. With no child the method returns before seekOwner
            // runs; a first child with another name is skipped, but seekOwner is still called.
            node = filer.seekChild(1);
            if (node == null)
            {
                return filer.Status;
            }


            // 读取ModifiedRev;

            if (node.Name == "ModifiedRev")
            {
                // The revision is read into a new object and only then replaces any ModifiedRev
                // set earlier.
                ModifiedRev mr = new ModifiedRev(Database);
                mr.read(filer,cc);
                ModifiedRev = mr;
            }


            #endregion
            filer.seekOwner();

            return filer.Status;
        }

        /// <summary>
        /// 发送成员变量到文件中。
        /// </summary>
        public override FilerStatus write(CuiWriteFiler filer)
        {
            // Null members are omitted, so they return null on the next read. DisplayMode is
            // written unconditionally by its enum name because the field is an enum and never
            // null.
            ZalraTia.Node node = filer.createAndAddNode("RibbonGalleryControl", false);

            if (UID != null)
            {
                node.setAttribute("UID", null, UID);
            }
            if (Id != null)
            {
                node.setAttribute("Id", null, Id);
            }
            if (Text != null)
            {
                node.setAttribute("Text", null, Text);
            }
            if (MinWidth != null)
            {
                node.setAttribute("MinWidth", null, MinWidth);
            }
            if (MaxWidth != null)
            {
                node.setAttribute("MaxWidth", null, MaxWidth);
            }
            if (KeyTip != null)
            {
                node.setAttribute("KeyTip", null, KeyTip);
            }
            if (this.SmallImage != null)
            {
                node.setAttribute("SmallImage", null, this.SmallImage);
            }
            if (this.LargeImage != null)
            {
                node.setAttribute("LargeImage", null, this.LargeImage);
            }
            node.setAttribute("DisplayMode", null, Enum.GetName(typeof(eDisplayMode), this.DisplayMode));

            // Making the new node current before ModifiedRev.write puts the revision under this
            // control, where read looks for it with seekChild(1).
            filer.CurrentNode = node;

            if (ModifiedRev == null)
            {
                // A missing revision is created and stored in mModifiedRev, so writing can leave
                // the object with a ModifiedRev it did not have before.
                mModifiedRev = new ModifiedRev(this.Database);
            }
            if (ModifiedRev != null)
            {
                ModifiedRev.write(filer);
            }

            filer.seekOwner();

            return FilerStatus.kOk;
        }

        /// <summary>
        /// 与源自定义界面元素成员相同的克隆操作。
        /// </summary>
        /// <returns>返回自定义界面元素。</returns>
        public override CuiObject clone(Database db)
        {
            // Full copy into a new object for the given database that keeps the UID; copyFrom runs
            // with bCopySubNode at its default of true.
            RibbonGalleryControl cuiObj = new RibbonGalleryControl(db);
            cuiObj.copyFrom(this);

            return cuiObj;
        }

        /// <summary>
        /// 复制源自定义界面元素的成员信息。
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            // The base members are copied first; if that fails, nothing changes and false is
            // returned. After success the source must be a RibbonGalleryControl, since srcObj is
            // used without a null check.
            if (base.copyFrom(cuiObjSrc, true))
            {
                RibbonGalleryControl srcObj = cuiObjSrc as RibbonGalleryControl;
                UID = srcObj.UID;
                Id = srcObj.Id;
                Text = srcObj.Text;
                MinWidth = srcObj.MinWidth;
                MaxWidth = srcObj.MaxWidth;
                KeyTip = srcObj.KeyTip;
                this.SmallImage = srcObj.SmallImage;
                this.LargeImage = srcObj.LargeImage;
                DisplayMode = srcObj.DisplayMode;
                // The revision is cloned into this object's database; if the source has none, this
                // control keeps its current ModifiedRev.
                if (srcObj.ModifiedRev != null)
                {
                    ModifiedRev = srcObj.ModifiedRev.clone(this.Database) as ModifiedRev;
                }
                return true;
            }

            return false;
        }

        public override CuiObject wclone(Database db)
        {
            // Same as clone except that it goes through wcopyFrom, so the result gets a new UID.
            RibbonGalleryControl cuiObj = new RibbonGalleryControl(db);
            cuiObj.wcopyFrom(this);

            return cuiObj;
        }

        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (base.wcopyFrom(cuiObjSrc))
            {
                RibbonGalleryControl srcObj = cuiObjSrc as RibbonGalleryControl;
                // A fresh UID replaces the source's, while Id, Text, the widths and DisplayMode
                // are copied unchanged; the revision is copied with wclone to match.
                UID = "ID_RCTRL_" + CuiRandom.GetRandom(5, true);
                Id = srcObj.Id;
                Text = srcObj.Text;
                MinWidth = srcObj.MinWidth;
                MaxWidth = srcObj.MaxWidth;
                KeyTip = srcObj.KeyTip;
                this.SmallImage = srcObj.SmallImage;
                this.LargeImage = srcObj.LargeImage;
                DisplayMode = srcObj.DisplayMode;
                if (srcObj.ModifiedRev != null)
                {
                    ModifiedRev = srcObj.ModifiedRev.wclone(this.Database) as ModifiedRev;
                }
                return true;
            }

            return false;
        }


        /// <summary>
        /// 设置控件的菜单命令
        /// </summary>
        public override void getMenuCommands(List<CuiObjectMenuCommand> cmds)
        {
            // Appends a single delete command and leaves any commands already in the list
            // untouched.
            DeleteMenuCmd deleteMenuCmd = new DeleteMenuCmd(this);
            cmds.Add(deleteMenuCmd);
        }

        /// <summary>
        /// 控件不支持重命名
        /// </summary>
        [Browsable(false)]
        public override bool IsSupportRenameCmd
        {
            // Rename is refused for this control whatever its text, while IsSupportCopyCmd below
            // reports true.
            get { return false; }
        }

        /// <summary>
        /// 控件支持复制
        /// </summary>
        [Browsable(false)]
        public override bool IsSupportCopyCmd
        {
            get { return true; }
        }


        /// <summary>
        /// Returns true only when the dragged object is one of the ten listed ribbon types, or a
        /// subclass of one, and false otherwise, including for null.
        /// </summary>
        public override bool isBrother(CuiObject dragObj)
        {
            if (dragObj is MenuMacro || dragObj is RibbonCommandButton || dragObj is RibbonSplitButton || dragObj is RibbonSeparator
            || dragObj is RibbonRowPanel || dragObj is RibbonButton || dragObj is RibbonControl || dragObj is RibbonGalleryControl || dragObj is RibbonToggleButton
            || dragObj is RibbonDataBoundDropDown)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 显示文本
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropName_DisplayName")]
        [CuiPropertyOrder(1)]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropName_Description")]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        public string AttName
        {
            // Has no setter, so the grid shows the text but cannot change it through this
            // property.
            get { return Text; }
        }

        /// <summary>
        /// 显示模式
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropDisplayMode_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyOrder(2)]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropDisplayMode_Description")]
        [Browsable(false)]
        public eDisplayMode AttDisplayMode
        {
            // Hidden from the grid by Browsable(false), but it still reads and writes DisplayMode
            // directly.
            get { return DisplayMode; }
            set
            {
                DisplayMode = value;
            }
        }

        /// <summary>
        /// 最小宽度
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropMinWidth_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyOrder(3)]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropMinWidth_Description")]
        public string AttMinWidth
        {
            get { return mMinWidth; }
            set
            {
                // A value is stored only if IntRangeCheck, given the bounds 50 and 1000, accepts
                // it and, when a maximum is set, it does not exceed that maximum. With MaxWidth
                // "300", "200" is stored and "400" is dropped silently. Convert.ToInt32 throws
                // FormatException if the stored maximum is not numeric text.
                if (CuiAttributeHelper.IntRangeCheck(50, 1000, value))
                {
                    if (mMaxWidth == null || (mMaxWidth != null && Convert.ToInt32(value) <= Convert.ToInt32(mMaxWidth)))
                    {
                        mMinWidth = value;
                    }
                }
            }
        }

        /// <summary>
        /// 最大宽度
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropMaxWidth_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyOrder(4)]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropMaxWidth_Description")]
        public string AttMaxWidth
        {
            get { return mMaxWidth; }
            set
            {
                // Mirror of AttMinWidth: with MinWidth "200", "150" is dropped and "250" is
                // stored. Because each setter checks against the other width, raising both from
                // 100/200 to 300/400 needs MaxWidth set first, or the new MinWidth of 300 is
                // rejected against 200.
                if (CuiAttributeHelper.IntRangeCheck(50, 1000, value))
                {
                    if (mMinWidth == null || (mMinWidth != null && Convert.ToInt32(value) >= Convert.ToInt32(mMinWidth)))
                    {
                        mMaxWidth = value;
                    }
                }
            }
        }

        /// <summary>
        /// 访问键
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        [Browsable(false)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyOrder(5)]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        public string AttKeyHints
        {
            get { return KeyTip; }
            set
            {
                // The key tip changes only when CuiAttributeHelper.KeyHintsCheck accepts the
                // value; otherwise the old one stays with no error.
                if (CuiAttributeHelper.KeyHintsCheck(value))
                {
                    mKeyTip = value;
                }
            }
        }

        /// <summary>
        /// 控件ID
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropID_DisplayName")]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyOrder(6)]
        [CuiPropertyDescription("RaltaRen_QuickAccessToolbarStandardItem_PropId_Description")]
        public string AttElementID
        {
            // Shows Id, not UID; unlike PropElementID in RibbonDataBoundDropDown, this grid entry
            // reports the Id attribute.
            get { return Id; }
        }

        /// <summary>
        /// 小图标。
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropSmallImage_DisplayName")]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyOrder(7)]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropSmallImage_Description")]
        [Editor(typeof(CuiProertyImageEditAttribute), typeof(UITypeEditor))]
        public string AttSmallImage
        {
            // Image settings are stored as given, with no check here; the editor attribute selects
            // CuiProertyImageEditAttribute for editing them.
            get { return mSmallImage; }
            set
            {
                mSmallImage = value;
            }
        }

        /// <summary>
        /// 大图标
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropLargeImage_DisplayName")]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyOrder(8)]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropLargeImage_Description")]
        [Editor(typeof(CuiProertyImageEditAttribute), typeof(UITypeEditor))]
        public string AttLargeImage
        {
            get { return mLargeImage; }
            set
            {
                mLargeImage = value;
            }
        }
        #endregion

        #region ICuiTreeNode Data Member

        /// <summary>
        /// This control is a leaf in the tree: no sub-nodes, a count of 0, and a null list rather
        /// than an empty one.
        /// </summary>
        [Browsable(false)]
        public bool HasSubNode
        {
            get { return false; }
        }

        [Browsable(false)]
        public int SubNodeCount
        {
            get { return 0; }
        }

        [Browsable(false)]
        public List<ICuiTreeNode> SubNodeList
        {
            get { return null; }
        }

        #endregion
        #region  ICuiRibbonPanelSourceChildren Data Member

        /// <summary>
        /// Plain auto-property that this class never reads itself; read and write do not store it.
        /// </summary>
        [Browsable(false)]
        public RibbonPanelSource RibbonPanelSource { get; set; }

        [Browsable(false)]
        public bool PropertyGridVisible
        {
            get { return true; }
        }

        #endregion

        #region ICuiControl Members

        [Browsable(false)]
        public string ControlName
        {
            // Mirrors Text, so it is empty after init and null before init or read; ControlType is
            // "RibbonControl", shared with RibbonDataBoundDropDown.
            get { return Text; }
        }

        [Browsable(false)]
        public string ControlType
        {
            get { return "RibbonControl"; }
        }

        #endregion
    }

}
