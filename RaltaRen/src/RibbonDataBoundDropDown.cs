/*
 * Models a ribbon data-bound drop-down that keeps its settings as strings and stores them as
 * attributes of a "RibbonDataBoundDropDown" node, with an optional ModifiedRev child. read fills
 * the fields from the node's attributes and then loads the revision from the first child. write
 * emits the same attribute names and always writes a revision child, so the names used in both
 * methods must stay in step. clone and copyFrom copy every field including UID, while wclone and
 * wcopyFrom give the copy a fresh "ID_RCTRL_" UID. The Prop members are what the property grid
 * edits: they map the style strings to eListStyle and eButtonStyle and filter key tips.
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
    /// The class uses PropertySorter as its TypeConverter; the grid-facing members below carry
    /// category attributes and CuiPropertyOrder values from 1 to 8.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class RibbonDataBoundDropDown : CuiObject, ICuiControl, ICuiRibbonPanelSourceChildren, ICuiTreeNode, ICuiPanelPreview, ICuiData
    {
        /// <summary>
        /// Only mName is set here, so UID, Id and Text stay null until init or read runs, and write
        /// omits null members.
        /// </summary>
        public RibbonDataBoundDropDown(Database db)
            : base(db)
        {

            mName = "RibbonDataBoundDropDown";

        }
        /// <summary>
        /// Localized names of the five property categories, looked up through DbResourceUtil each
        /// time an instance is created; the keys match the CuiPropertyCategroy values on the Prop
        /// members.
        /// </summary>
        List<string> categorys = new List<string>
        {
            DbResourceUtil.GetString("IDPC_DISPLAY_NAME"),
            DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
            DbResourceUtil.GetString("IDPC_ACCESS_NAME"),
            DbResourceUtil.GetString("IDPC_ADVANCE_NAME"),
            DbResourceUtil.GetString("IDPC_IMAGE_NAME")
        };

        #region 成员
        protected string mId;
        protected string mText;
        /// <summary>
        /// These initial values match the fallbacks in the ListStyle and ButtonStyle accessors, so
        /// a new object reports the same styles as one whose style was cleared.
        /// </summary>
        protected string mListStyle = "IconText";
        protected string mButtonStyle = "SmallWithoutText";
        protected string mKeyTip;
        protected string mSmallImage;
        protected string mLargeImage;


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


        /// <summary>
        /// ListStyle never yields null or empty: the setter turns null or "" into "IconText" and
        /// the getter repeats that fallback, so setting "" and reading back gives "IconText". Other
        /// text is stored as given and is only parsed later by PropDivStyle.
        /// </summary>
        [Browsable(false)]
        public string ListStyle
        {
            get
            {
                if (string.IsNullOrEmpty(mListStyle))
                {
                    return "IconText";
                }
                else
                {
                    return mListStyle;
                }
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    mListStyle = "IconText";
                }
                else
                {
                    mListStyle = value;
                }
            }
        }

        /// <summary>
        /// Same scheme as ListStyle with "SmallWithoutText" as the fallback; any non-empty text,
        /// including "LargeWithHorizontalText", is stored exactly as given.
        /// </summary>
        [Browsable(false)]
        public string ButtonStyle
        {
            get
            {
                if (string.IsNullOrEmpty(mButtonStyle))
                {
                    return "SmallWithoutText";
                }
                else
                {
                    return mButtonStyle;
                }
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    mButtonStyle = "SmallWithoutText";
                }
                else
                {
                    mButtonStyle = value;
                }
            }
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

        #endregion

        #region 成员方法
        /// <summary>
        /// Prepares a new element: a UID with the "ID_RCTRL_" prefix, empty Id and Text, the
        /// default button style and an initialized ModifiedRev. Because Id and Text become ""
        /// rather than null, write then emits them as empty attributes. ListStyle keeps its current
        /// value.
        /// </summary>
        public void init()
        {
            this.UID = "ID_RCTRL_" + CuiRandom.GetRandom(5, true);
            this.Id = string.Empty;
            this.Text = string.Empty;
            this.ButtonStyle = "SmallWithoutText";

            this.ModifiedRev = new ModifiedRev(this.Database);
            this.ModifiedRev.init();
        }

        /// <summary>
        /// 从文件中读取成员信息。
        /// </summary>
        public override FilerStatus read(CuiReadFiler filer,ConvertContext cc)
        {
            // The base class reads its part first; any status other than kOk is returned at once
            // and none of this element's attributes are touched.
            FilerStatus es = FilerStatus.kOk;
            if ((es = base.read(filer,cc)) != FilerStatus.kOk)
            {
                return es;
            }
            // Attributes missing from the node leave UID, Id, Text, KeyTip and both images null.
            // ListStyle and ButtonStyle get defaults both from getAttribute and from their
            // setters, so an empty attribute also ends up at the default.
            ZalraTia.Node node = filer.CurrentNode;
            this.UID = node.getAttribute("UID", null);
            this.Id = node.getAttribute("Id", null);
            this.Text = node.getAttribute("Text", null);
            this.ListStyle = node.getAttribute("ListStyle", "IconText");
            this.ButtonStyle = node.getAttribute("ButtonStyle", "SmallWithoutText");
            this.KeyTip = node.getAttribute("KeyTip", null);
            this.SmallImage = node.getAttribute("SmallImage", null);
            this.LargeImage = node.getAttribute("LargeImage", null);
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
                // The revision is read into a new object and only then assigned, replacing any
                // ModifiedRev set earlier, for example by init.
                ModifiedRev mr = new ModifiedRev(this.Database);
                mr.read(filer,cc);
                this.ModifiedRev = mr;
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
            // Null members are omitted, so they come back null on the next read. ListStyle and
            // ButtonStyle are always written, because their getters never return null.
            ZalraTia.Node node = filer.createAndAddNode("RibbonDataBoundDropDown", false);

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
            if (this.ListStyle != null)
            {
                node.setAttribute("ListStyle", null, this.ListStyle);
            }
            if (this.ButtonStyle != null)
            {
                node.setAttribute("ButtonStyle", null, this.ButtonStyle);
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
            // Making the new node current before ModifiedRev.write puts the revision under this
            // element, which is where read finds it with seekChild(1); seekOwner is then called to
            // step back.
            filer.CurrentNode = node;

            // A missing revision is created on the spot and stored in mModifiedRev, so writing can
            // leave the object with a ModifiedRev it did not have before.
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
        /// 与源自定义界面元素成员相同的克隆操作。
        /// </summary>
        /// <returns>返回自定义界面元素。</returns>
        public override CuiObject clone(Database db)
        {
            // Full copy into a new object for the given database that keeps the same UID; use
            // wclone when the copy needs its own UID.
            RibbonDataBoundDropDown cuiObj = new RibbonDataBoundDropDown(db);
            cuiObj.copyFrom(this, true);

            return cuiObj;
        }

        /// <summary>
        /// 复制源自定义界面元素的成员信息。
        /// </summary>
        public override bool copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            // The base members are copied first; if that fails, nothing here changes and false is
            // returned. After success the source must be a RibbonDataBoundDropDown, since srcObj
            // is used without a null check. The base always receives true, whatever bCopySubNode
            // holds.
            if (base.copyFrom(cuiObjSrc, true))
            {
                RibbonDataBoundDropDown srcObj = cuiObjSrc as RibbonDataBoundDropDown;

                this.UID = srcObj.UID;
                this.Id = srcObj.Id;
                this.Text = srcObj.Text;
                this.ListStyle = srcObj.ListStyle;
                this.ButtonStyle = srcObj.ButtonStyle;
                this.KeyTip = srcObj.KeyTip;
                this.SmallImage = srcObj.SmallImage;
                this.LargeImage = srcObj.LargeImage;

                // The revision is cloned into this object's database rather than shared; if the
                // source has none, this object keeps the ModifiedRev it already had.
                if (srcObj.ModifiedRev != null)
                {
                    this.ModifiedRev = srcObj.ModifiedRev.clone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }

        public override CuiObject wclone(Database db)
        {
            // Same as clone except that it goes through wcopyFrom, so the result gets a new UID.
            RibbonDataBoundDropDown cuiObj = new RibbonDataBoundDropDown(db);
            cuiObj.wcopyFrom(this);

            return cuiObj;
        }

        public override bool wcopyFrom(CuiObject cuiObjSrc)
        {
            if (base.wcopyFrom(cuiObjSrc))
            {
                RibbonDataBoundDropDown srcObj = cuiObjSrc as RibbonDataBoundDropDown;

                // Unlike copyFrom, this generates a new UID, so the copy's UID differs from the
                // source's. Id, Text and the other fields are still copied unchanged.
                this.UID = "ID_RCTRL_" + CuiRandom.GetRandom(5, true);
                this.Id = srcObj.Id;
                this.Text = srcObj.Text;
                this.ListStyle = srcObj.ListStyle;
                this.ButtonStyle = srcObj.ButtonStyle;
                this.KeyTip = srcObj.KeyTip;
                this.SmallImage = srcObj.SmallImage;
                this.LargeImage = srcObj.LargeImage;

                if (srcObj.ModifiedRev != null)
                {
                    // wclone is used for the revision as well, matching the copy mode of the
                    // element itself.
                    this.ModifiedRev = srcObj.ModifiedRev.wclone(this.Database) as ModifiedRev;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when the dragged object is one of the ten listed ribbon types, or a
        /// type derived from one of them, since "is" also matches subclasses. It returns false for
        /// everything else, including null.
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
        /// 控件显示文本
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropName_DisplayName")]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyOrder(1)]
        [CuiPropertyDescription("RaltaRen_RibbonGalleryControl_PropName_Description")]
        [Browsable(true)]
        public override string PropName
        {
            // The grid's display-name property reads and writes mText directly, which is the same
            // value exposed as Text and ControlName.
            get { return this.mText; }
            set
            {
                this.mText = value;
            }
        }

        /// <summary>
        /// 列表样式
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropListStyle_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyOrder(2)]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyButtonStyle_Description")]
        public eListStyle PropDivStyle
        {
            // Parses ListStyle into eListStyle while ignoring case, and falls back to IconText if
            // the text does not parse. The setter stores the enum member name, so choosing a value
            // in the grid rewrites the stored text in its canonical spelling: "icontext" becomes
            // "IconText".
            get
            {
                eListStyle eType = eListStyle.IconText;
                if (Enum.TryParse<eListStyle>(this.ListStyle, true, out eType))
                {
                    return eType;
                }
                return eListStyle.IconText;
            }
            set { this.ListStyle = Enum.GetName(typeof(eListStyle), value); }
        }

        /// <summary>
        /// 按钮样式
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropButtonStyle_DisplayName")]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyOrder(3)]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyButtonStyle_Description")]
        public eButtonStyle PropButtonStyle
        {
            get
            {
                // A stored "LargeWithHorizontalText", in any case, is shown as LargeWithText. Any
                // other text that fails to parse is shown as SmallWithoutText.
                string val = this.ButtonStyle;
                if (string.Compare(val, "LargeWithHorizontalText", true) == 0)
                {
                    val = "LargeWithText";
                }
                eButtonStyle eType = eButtonStyle.SmallWithoutText;
                if (Enum.TryParse(val, true, out eType))
                {
                    return eType;
                }
                return eButtonStyle.SmallWithoutText;
            }
            // Setting a value from the grid writes the enum name, so once it has been edited the
            // stored text no longer reads "LargeWithHorizontalText".
            set { this.ButtonStyle = Enum.GetName(typeof(eButtonStyle), value); }
        }

        /// <summary>
        /// 访问键
        /// </summary>
        [Browsable(false)]
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyOrder(4)]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        public string PropKeytip
        {
            get { return this.mKeyTip; }
            // The key tip changes only when CuiAttributeHelper.KeyHintsCheck accepts the value; a
            // rejected value is dropped silently. The KeyTip property and read assign without this
            // check.
            set
            {
                if (CuiAttributeHelper.KeyHintsCheck(value))
                {
                    this.mKeyTip = value;
                }
            }
        }

        /// <summary>
        /// 控件ID
        /// </summary>
        [Browsable(false)]
        [CuiPropertyDisplayName("RaltaRen_PropElementID_DisplayName")]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyOrder(5)]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        public override string PropElementID
        {
            // Read-only view of the base class's mUID, not of Id.
            get { return this.mUID; }
        }

        /// <summary>
        /// ID
        /// </summary>
        [Browsable(true)]
        [CuiPropertyDisplayName("RaltaRen_PropID_DisplayName")]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyOrder(8)]
        [CuiPropertyDescription("RaltaRen_MenuMacro_PropElementID_Description")]
        public string PropID
        {
            get
            {
                return this.Id;
            }

        }

        /// <summary>
        /// 小图像
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropSmallImage_DisplayName")]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyOrder(6)]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropSmallImage_Description")]
        [Editor(typeof(CuiProertyImageEditAttribute), typeof(UITypeEditor))]
        public string PropSmallImage
        {
            get { return this.mSmallImage; }
            set
            {
                this.mSmallImage = value;
            }
        }

        /// <summary>
        /// 大图像
        /// </summary>
        [CuiPropertyDisplayName("RaltaRen_PropLargeImage_DisplayName")]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyOrder(7)]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropLargeImage_Description")]
        [Editor(typeof(CuiProertyImageEditAttribute), typeof(UITypeEditor))]
        public string PropLargeImage
        {
            // Goes through the LargeImage property, which has the same effect as the direct field
            // access in PropSmallImage.
            get { return this.LargeImage; }
            set
            {
                this.LargeImage = value;
            }
        }
        #endregion
        #region ICuiTreeNode Data Member

        /// <summary>
        /// This element is a leaf in the tree: HasSubNode is false, SubNodeCount is 0, and
        /// SubNodeList returns null rather than an empty list, so callers must check before
        /// enumerating it.
        /// </summary>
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
            // Mirrors Text, so it is null until init or read sets a value; ControlType reports
            // "RibbonControl", the same string RibbonGalleryControl uses.
            get { return this.Text; }
        }

        [Browsable(false)]
        public string ControlType
        {
            get { return "RibbonControl"; }
        }

        #endregion
    }
}
