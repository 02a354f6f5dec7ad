/*
 * Models a ribbon split button in a CUI document tree: it holds string attributes, optional
 * ModifiedRev, Description and TooltipTitle children, and an ordered container of child ribbon
 * elements. read fills the object from the current filer node and its children, and write emits
 * the same attributes and then the children in the order ModifiedRev, Description, TooltipTitle,
 * sub elements. clone and copyFrom keep the source UID, while wclone and wcopyFrom give the copy
 * and its Description fresh random UIDs and wclone the children as well. insertCuiObject and
 * removeCuiObject call ChangeModifiedRev after changing the children, while AddSubElement and
 * RemoveSubElement only change the container. The Att properties present the stored strings to the
 * property grid as enums, and the tree-node members hand the labelled children, linked to this
 * object's RibbonPanelSource, to a tree view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalraTia;

namespace RaltaRen
{
    [System.ComponentModel.TypeConverter(typeof(PropertySorter))]
    public class RibbonSplitButton : CuiObject, ICuiRibbonPanelSourceChildren, ICuiTreeNode, RaltaRen.ICuiPanelPreview, RaltaRen.ICuiData
    {
        #region 基本属性

        /// <summary>
        /// Plain attribute values, read from and written to XML attributes of the same name; a null
        /// value means write leaves that attribute out.
        /// </summary>
        protected string mId;
        protected string mCommandID;
        protected string mCommandType;
        protected string mText;
        protected string mKeyTip;
        protected string mSmallImage;
        protected string mLargeImage;
        /// <summary>
        /// Reports true unconditionally, marking this element as one that holds children in
        /// mRibboSplitButtonSubElements.
        /// </summary>
        public override bool IsContainer
        {
            get { return true; }
        }

        protected Description mDescription;
        protected TooltipTitle mTooltipTitle;
        /// <summary>
        /// Ordered child elements; it stays null until init, read, a copy or an insert creates it,
        /// so most methods check for null before using it.
        /// </summary>
        protected CuiObjectContainer mRibboSplitButtonSubElements;

        /// <summary>
        /// Returns the container object itself, or null before it exists, so callers see later
        /// inserts and removals rather than a snapshot.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.IEnumerable RibboSplitButtonSubElements
        {
            get { return mRibboSplitButtonSubElements; }
        }

        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get { return mId; }
            set
            {
                mId = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CommandID
        {
            get
            {
                return mCommandID;
            }
            set
            {
                mCommandID = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CommandType
        {
            get
            {
                return mCommandType;
            }
            set
            {
                mCommandType = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string KeyTip
        {
            get
            {
                return mKeyTip;
            }
            set
            {
                mKeyTip = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string SmallImage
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

        [System.ComponentModel.Browsable(false)]
        public string LargeImage
        {
            get
            {
                return mLargeImage;
            }
            set
            {
                mLargeImage = value;
            }
        }

        /// <summary>
        /// Default for the Behavior attribute; both accessors map null or empty to DropDownFollow,
        /// so Behavior never returns null or empty and write always emits it. ListStyle,
        /// ButtonStyle and Grouping below follow the same pattern with their own defaults.
        /// </summary>
        protected string mBehavior = "DropDownFollow";
        [System.ComponentModel.Browsable(false)]
        public string Behavior
        {
            get
            {
                if (string.IsNullOrEmpty(mBehavior))
                {
                    return "DropDownFollow";
                }
                return mBehavior;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.mBehavior = "DropDownFollow";
                }
                else
                {
                    this.mBehavior = value;
                }
            }
        }

        /// <summary>
        /// Same fallback as Behavior: for example, setting ListStyle to an empty string stores
        /// IconText, while any other string is stored as given.
        /// </summary>
        protected string mListStyle = "IconText";
        [System.ComponentModel.Browsable(false)]
        public string ListStyle
        {
            get
            {
                if (string.IsNullOrEmpty(mListStyle))
                {
                    return "IconText";
                }
                return mListStyle;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.mListStyle = "IconText";
                }
                else
                {
                    this.mListStyle = value;
                }
            }
        }

        /// <summary>
        /// Null or empty becomes SmallWithoutText; other strings are stored as given, even ones
        /// AttButtonStyle cannot parse.
        /// </summary>
        protected string mButtonStyle = "SmallWithoutText";
        [System.ComponentModel.Browsable(false)]
        public string ButtonStyle
        {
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
                if (string.IsNullOrEmpty(value))
                {
                    this.mButtonStyle = "SmallWithoutText";
                }
                else
                {
                    this.mButtonStyle = value;
                }
            }
        }

        /// <summary>
        /// Kept as text, not a bool; null or empty becomes "true", and AttGrouping converts it to
        /// and from eRibbonTabDisplay.
        /// </summary>
        protected string mbGrouping = "true";
        [System.ComponentModel.Browsable(false)]
        public string Grouping
        {
            get
            {
                if (string.IsNullOrEmpty(mbGrouping))
                {
                    return "true";
                }
                return mbGrouping;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.mbGrouping = "true";
                }
                else
                {
                    this.mbGrouping = value;
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Description Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TooltipTitle TooltipTitle
        {
            get
            {
                return mTooltipTitle;
            }
            set
            {
                mTooltipTitle = value;
            }
        }


      

        #endregion
        /// <summary>
        /// Reused by SubNodeList: it is cleared and refilled on each read of that property, so a
        /// list obtained earlier changes with the next read.
        /// </summary>
        protected List<ICuiTreeNode> m_SubNodes = new List<ICuiTreeNode>();
        /// <summary>
        /// Localized names of the five property categories named by the CuiPropertyCategroy
        /// attributes below, looked up when the object is constructed.
        /// </summary>
        System.Collections.Generic.List<string> categorys = new List<string>()
        {
            DbResourceUtil.GetString("IDPC_DISPLAY_NAME"),
            DbResourceUtil.GetString("IDPC_APPEARANCE_NAME"),
            DbResourceUtil.GetString("IDPC_ACCESS_NAME"),
            DbResourceUtil.GetString("IDPC_ADVANCE_NAME"),
            DbResourceUtil.GetString("IDPC_IMAGE_NAME"),
        };
        /// <summary>
        /// Sets only the element name used by name-based checks such as canInsertCuiObject; UID,
        /// Id, Description and ModifiedRev stay unset until init, read or a copy fills them.
        /// </summary>
        public RibbonSplitButton(Database db) : base(db)
        {
            mName = "RibbonSplitButton";
        }

        /// <summary>
        /// Prepares a newly created button: a random UID with prefix ID_RBTN_, Id
        /// ZwRibbonSplitButton, no text, the default styles, a fresh ModifiedRev and a Description
        /// with UID prefix ID_RBTN_DSCRP_. An existing child container is kept, so calling init on
        /// a filled button resets its attributes but not its children, and TooltipTitle is not
        /// touched.
        /// </summary>
        public void init()
        {
            mUID = "ID_RBTN_" + CuiRandom.GetRandom(5, true);
            mId = "ZwRibbonSplitButton";
            mText = null;
            this.mBehavior = "DropDownFollow";
            this.mListStyle = "IconText";
            this.mButtonStyle = "SmallWithoutText";
            this.mbGrouping = "true";
            mModifiedRev = new ModifiedRev(this.Database);
            mDescription = new Description(this.Database);
            if (null != mModifiedRev)
            {
                mModifiedRev.init();
            }
            if (null != mDescription)
            {
                mDescription.setUIDPrefix("ID_RBTN_DSCRP_");
                mDescription.init();
            }
            if (null == mRibboSplitButtonSubElements)
            {
                mRibboSplitButtonSubElements = new CuiObjectContainer();
            }
        }

        /// <summary>
        /// Runs base.read first and stops on any status other than kOk. Attributes come from the
        /// current node; missing Behavior, ListStyle, ButtonStyle and Grouping fall back to their
        /// defaults, the others to null, and the UID read here replaces any UID set by init.
        /// </summary>
        public override FilerStatus read(ZalraTia.CuiReadFiler filer, ConvertContext cc)
        {
            FilerStatus res = FilerStatus.kOk;
            if ((res = base.read(filer, cc)) != FilerStatus.kOk)
                return res;

            Node currNode = filer.CurrentNode;

            UID = currNode.getAttribute("UID", null);
            Id = currNode.getAttribute("Id", null);
            CommandID = currNode.getAttribute("CommandID", null);
            CommandType = currNode.getAttribute("CommandType", null);
            Text = currNode.getAttribute("Text", null);
            this.SmallImage = currNode.getAttribute("SmallImage", null);
            this.LargeImage = currNode.getAttribute("LargeImage", null);
            Behavior = currNode.getAttribute("Behavior", "DropDownFollow");
            ListStyle = currNode.getAttribute("ListStyle", "IconText");
            ButtonStyle = currNode.getAttribute("ButtonStyle", "SmallWithoutText");
            Grouping = currNode.getAttribute("Grouping", "true");
            KeyTip = currNode.getAttribute("KeyTip", null);
            if (null == mRibboSplitButtonSubElements)
            {
                mRibboSplitButtonSubElements = new CuiObjectContainer();
            }
            // seekChild(1) moves to the first child node; with none, the filer status is returned
            // at once.
            Node node = filer.seekChild(1);
            if (null == node)
            {
                return (filer.Status);
            }
            // Walks siblings with nextNode until null. Each known name builds a new object of that
            // type bound to this Database and lets it read itself; ModifiedRev, Description and
            // TooltipTitle replace the current ones, and the eight ribbon element types are
            // appended to the children in file order. Names not listed are skipped.
            for (; node != null; node = filer.nextNode())
            {
                switch (node.Name)
                {
                    case "ModifiedRev":
                        {
                            ModifiedRev modifiedRev = new ModifiedRev(this.Database);
                            modifiedRev.read(filer, cc);
                            this.ModifiedRev = modifiedRev;
                        }
                        break;
                    case "Description":
                        {
                            Description description = new Description(this.Database);
                            description.read(filer, cc);
                            this.Description = description;
                        }
                        break;

                    case "TooltipTitle":
                        {
                            TooltipTitle tooltipTitle = new TooltipTitle(this.Database);
                            tooltipTitle.read(filer, cc);
                            this.TooltipTitle = tooltipTitle;
                        }
                        break;
                    case "RibbonButton":
                        {
                            RibbonButton button = new RibbonButton(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonCommandButton":
                        {
                            RibbonCommandButton button = new RibbonCommandButton(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonControl":
                        {
                            RibbonControl button = new RibbonControl(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonDataBoundDropDown":
                        {
                            RibbonDataBoundDropDown button = new RibbonDataBoundDropDown(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonGalleryControl":
                        {
                            RibbonGalleryControl button = new RibbonGalleryControl(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonSeparator":
                        {
                            RibbonSeparator button = new RibbonSeparator(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    case "RibbonToggleButton":
                        {
                            RibbonToggleButton button = new RibbonToggleButton(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;
                    // Split buttons can nest; the nested one reads its own subtree through this
                    // same method.
                    case "RibbonSplitButton":
                        {
                            RibbonSplitButton button = new RibbonSplitButton(this.Database);
                            button.read(filer, cc);
                            mRibboSplitButtonSubElements.add(button);
                        }
                        break;

                }
            }

            // Steps the filer back to this element's node once the child loop ends.
            filer.seekOwner();

            return (filer.Status);
        }


        /// <summary>
        /// Recursively marks every non-null child and all its descendants with
        /// ChangeModifiedRev(userRev). A child without a ModifiedRev is first given this object's
        /// Database.
        /// </summary>
        public override void ChangeSubNodesModifiedRev(bool userRev)
        {
            if (null != mRibboSplitButtonSubElements)
            {
                foreach (CuiObject currentObject in mRibboSplitButtonSubElements)
                {
                    if (null != currentObject)
                    {
                        if (null == currentObject.ModifiedRev)
                        {
                            currentObject.Database = this.Database;
                        }
                        currentObject.ChangeModifiedRev(userRev);
                        currentObject.ChangeSubNodesModifiedRev(userRev);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a RibbonSplitButton node, writes each non-null attribute, makes that node
        /// current so the children written next nest under it, and calls seekOwner at the end to
        /// step back. Always returns kOk; the results of the child writes are not checked.
        /// </summary>
        public override FilerStatus write(ZalraTia.CuiWriteFiler filer)
        {
            Node node = filer.createAndAddNode("RibbonSplitButton", false);
            if (UID != null)
                node.setAttribute("UID", null, UID);
            if (Id != null)
                node.setAttribute("Id", null, Id);
            if (CommandID != null)
                node.setAttribute("CommandID", null, CommandID);
            if (CommandType != null)
                node.setAttribute("CommandType", null, CommandType);
            if (Text != null)
                node.setAttribute("Text", null, Text);
            if (this.SmallImage != null)
                node.setAttribute("SmallImage", null, this.SmallImage);
            if (this.LargeImage != null)
                node.setAttribute("LargeImage", null, this.LargeImage);
            if (Behavior != null)
                node.setAttribute("Behavior", null, Behavior);
            if (ListStyle != null) node.setAttribute("ListStyle", null, ListStyle);
            if (ButtonStyle != null)
                node.setAttribute("ButtonStyle", null, ButtonStyle);
            if (Grouping != null)
                node.setAttribute("Grouping", null, Grouping);
            if (KeyTip != null)
                node.setAttribute("KeyTip", null, KeyTip);

            filer.CurrentNode = node;
            // A missing ModifiedRev is created here, so a ModifiedRev child is always written and
            // this object keeps it afterwards.
            if (null == this.ModifiedRev)
            {
                mModifiedRev = new ModifiedRev(this.Database);
            }
            if (null != this.ModifiedRev)
            {
                this.ModifiedRev.write(filer);
            }

            if (null != this.Description)
            {
                this.Description.write(filer);
            }

            if (null != this.TooltipTitle)
            {
                this.TooltipTitle.write(filer);
            }
            // Children are written in container order, the same order read appends them in, so a
            // write followed by a read keeps their order.
            if (null != this.mRibboSplitButtonSubElements)
            {
                foreach (CuiObject currentObj in this.mRibboSplitButtonSubElements)
                {
                    if (null != currentObj)
                    {
                        currentObj.write(filer);
                    }
                }
            }

            filer.seekOwner();
            return (FilerStatus.kOk);
        }

        /// <summary>
        /// Builds a new button bound to db and fills it with copyFrom, so the copy keeps the same
        /// UID and gets cloned children.
        /// </summary>
        public override CuiObject clone(Database db)
        {
            RibbonSplitButton obj = new RibbonSplitButton(db);
            obj.copyFrom(this);
            return obj;
        }

        /// <summary>
        /// Returns true only when base.compare succeeds, cuiObjSrc is a RibbonSplitButton and all
        /// eleven string attributes match by ordinal ==; Description and TooltipTitle use their own
        /// compare. UID, ModifiedRev and the children are not compared in this method.
        /// </summary>
        public override Boolean compare(CuiObject cuiObjSrc)
        {
            Boolean result = base.compare(cuiObjSrc);
            if (false == result)
                return false;

            RibbonSplitButton obj = cuiObjSrc as RibbonSplitButton;
            if (null == obj)
                return false;

            if (Id != obj.Id)
                return false;

            if (CommandID != obj.CommandID)
                return false;

            if (CommandType != obj.CommandType)
                return false;

            if (Text != obj.Text)
                return false;

            if (this.SmallImage != obj.SmallImage)
                return false;
            if (this.LargeImage != obj.LargeImage)
                return false;

            if ((Behavior != obj.Behavior))
                return false;

            if ((ListStyle != obj.ListStyle))
                return false;

            if ((ButtonStyle != obj.ButtonStyle))
                return false;

            if (KeyTip != obj.KeyTip)
                return false;

            // Comparison is case-sensitive, so a Grouping of "true" read from a file and "True"
            // stored by AttGrouping count as different.
            if ((Grouping != obj.Grouping))
                return false;

            // A missing Description on this side matches only a missing one on the other; when
            // this side has one, obj.Description is passed to Description.compare even if it is
            // null. TooltipTitle below follows the same rule.
            if ((null != this.Description && false == this.Description.compare(obj.Description))
                 || (null == this.Description && null != obj.Description))
            {
                return false;
            }

            if ((null != this.TooltipTitle && false == this.TooltipTitle.compare(obj.TooltipTitle))
                  || (null == this.TooltipTitle && null != obj.TooltipTitle))
            {
                return false;
            }
            return (true);
        }

        /// <summary>
        /// After base.copyFrom succeeds, copies every attribute including UID and replaces
        /// ModifiedRev, Description and TooltipTitle with clones bound to this Database when the
        /// source has them; when the source lacks one, the current value is kept. With bCopySubNode
        /// false the existing children are left as they are.
        /// </summary>
        public override Boolean copyFrom(CuiObject cuiObjSrc, bool bCopySubNode = true)
        {
            if (base.copyFrom(cuiObjSrc))
            {
                RibbonSplitButton src = cuiObjSrc as RibbonSplitButton;

                UID = src.UID;
                Id = src.Id;
                CommandID = src.CommandID;
                CommandType = src.CommandType;
                Text = src.Text;
                this.SmallImage = src.SmallImage;
                this.LargeImage = src.LargeImage;
                Behavior = src.Behavior;
                ListStyle = src.ListStyle;
                ButtonStyle = src.ButtonStyle;
                KeyTip = src.KeyTip;
                Grouping = src.Grouping;

                if (null != src.ModifiedRev)
                {
                    this.ModifiedRev = src.ModifiedRev.clone(this.Database) as ModifiedRev;
                }

                if (null != src.Description)
                {
                    this.Description = src.Description.clone(this.Database) as Description;
                }

                if (null != src.TooltipTitle)
                {
                    this.TooltipTitle = src.TooltipTitle.clone(this.Database) as TooltipTitle;
                }

                if (null != src.mRibboSplitButtonSubElements)
                {
                    if (bCopySubNode)
                    {
                        // A new container is made, so the source's children are never shared; each
                        // non-null child is cloned into this Database in source order.
                        this.mRibboSplitButtonSubElements = new CuiObjectContainer();
                        foreach (CuiObject currentObj in src.mRibboSplitButtonSubElements)
                        {
                            if (null != currentObj)
                            {
                                this.mRibboSplitButtonSubElements.add(currentObj.clone(this.Database));
                            }
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as clone, except that wcopyFrom gives the copy new identifiers.
        /// </summary>
        public override CuiObject wclone(Database db)
        {
            RibbonSplitButton obj = new RibbonSplitButton(db);
            obj.wcopyFrom(this);
            return obj;
        }
        /// <summary>
        /// Copies the same attributes as copyFrom except UID, which becomes a new ID_RBTN_ value;
        /// the Description wclone also gets a new UID with prefix ID_RBTN_DSCRP_. Children are
        /// always replaced by wclones, with no flag to skip them, so every nested element also goes
        /// through wclone.
        /// </summary>
        public override Boolean wcopyFrom(CuiObject cuiObjSrc)
        {
            if (base.wcopyFrom(cuiObjSrc))
            {
                RibbonSplitButton src = cuiObjSrc as RibbonSplitButton;

                UID = "ID_RBTN_" + CuiRandom.GetRandom(5, true);
                Id = src.Id;
                CommandID = src.CommandID;
                CommandType = src.CommandType;
                Text = src.Text;
                this.SmallImage = src.SmallImage;
                this.LargeImage = src.LargeImage;
                Behavior = src.Behavior;
                ListStyle = src.ListStyle;
                ButtonStyle = src.ButtonStyle;
                KeyTip = src.KeyTip;
                Grouping = src.Grouping;

                if (null != src.ModifiedRev)
                {
                    this.ModifiedRev = src.ModifiedRev.wclone(this.Database) as ModifiedRev;
                }

                if (null != src.Description)
                {
                    this.Description = src.Description.wclone(this.Database) as Description;
                    if (null != this.Description)
                    {
                        this.Description.UID = "ID_RBTN_DSCRP_" + CuiRandom.GetRandom(5, true);
                    }
                }

                if (null != src.TooltipTitle)
                {
                    this.TooltipTitle = src.TooltipTitle.wclone(this.Database) as TooltipTitle;
                }

                if (null != src.mRibboSplitButtonSubElements)
                {
                    this.mRibboSplitButtonSubElements = new CuiObjectContainer();
                    foreach (CuiObject currentObj in src.mRibboSplitButtonSubElements)
                    {
                        if (null != currentObj)
                        {
                            this.mRibboSplitButtonSubElements.add(currentObj.wclone(this.Database));
                        }
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Puts subElement at position nIndex: -1 or any index at or past the end appends, a
        /// smaller non-negative index inserts before the element there, and null or an index below
        /// -1 does nothing. With three children, nIndex 1 makes it the new second child and nIndex
        /// 7 appends it; no modified mark is set.
        /// </summary>
        public override void AddSubElement(CuiObject subElement, int nIndex = -1)
        {
            if (null == subElement || (-1) > nIndex)
            {
                return;
            }

            if (null == mRibboSplitButtonSubElements)
            {
                mRibboSplitButtonSubElements = new CuiObjectContainer();
            }
            if (nIndex >= ((int)(mRibboSplitButtonSubElements.ChildCount)) || -1 == nIndex)
            {
                mRibboSplitButtonSubElements.add(subElement);
            }
            else
            {
                mRibboSplitButtonSubElements.insertBefore(mRibboSplitButtonSubElements[nIndex], subElement);
            }

        }

        /// <summary>
        /// Removes removeObj only when the container holds it and reports whether it did; the
        /// modified mark is left to removeCuiObject.
        /// </summary>
        public override Boolean RemoveSubElement(CuiObject removeObj)
        {
            if (null != removeObj && null != mRibboSplitButtonSubElements
                && mRibboSplitButtonSubElements.contains(removeObj))
            {
                mRibboSplitButtonSubElements.remove(removeObj);
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Decides by Name alone which objects may be inserted: the five ribbon element names
        /// listed plus MenuMacro, which insertCuiObject turns into a RibbonCommandButton.
        /// </summary>
        public override bool canInsertCuiObject(CuiObject obj, Boolean bClone)
        {
            if (null == obj)
            {
                return (false);
            }
            if (("RibbonCommandButton" == obj.Name) ||
                ("RibbonControl" == obj.Name) || ("RibbonToggleButton" == obj.Name)
                || ("RibbonSeparator" == obj.Name)|| ("RibbonButton" == obj.Name) || ("MenuMacro" == obj.Name))
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Inserts obj next to objRef, before it when bForward is true and after it otherwise, or
        /// appends when objRef is not a child. Which object is inserted depends on the cases below,
        /// and the button is marked modified afterwards. Returns false only in the MenuMacro case
        /// when there is no Database or MenuGroup.
        /// </summary>
        public override Boolean insertCuiObject(CuiObject objRef, CuiObject obj,
                                                Boolean bClone, Boolean bForward = true,
                                                CuiMenuCmdOp menuCmdOp = CuiMenuCmdOp.kNewOp)
        {
            if (null == mRibboSplitButtonSubElements)
            {
                mRibboSplitButtonSubElements = new CuiObjectContainer();
            }

            CuiObject insertobj = null;

            // A MenuMacro is not inserted itself: a new RibbonCommandButton is created that links
            // to the macro by UID and takes the macro name as its text and tooltip title.
            if ("MenuMacro" == obj.Name)
            {
                RibbonCommandButton btn = new RibbonCommandButton(this.Database);
                btn.init();

                MenuMacro srcMacro = obj as MenuMacro;
                string macroid = srcMacro.UID;

                if (null == this.Database || null == this.Database.MenuGroup)
                {
                    return false;
                }
                // Reuses the macro already in this Database's MenuGroup under the same UID when
                // its command name, UID and command name text all equal the source's; otherwise,
                // or when none is found, a wclone of the source bound to this Database is used.
                MenuMacro child = this.Database.MenuGroup.GetmMenuMarcoByMacroId(macroid);

                if (null == child)
                {
                    child = srcMacro.wclone(this.Database) as MenuMacro;
                }
                else if (string.Compare(child.PropCommandName, srcMacro.PropCommandName) != 0
                    || string.Compare(child.UID, srcMacro.UID) != 0 || string.Compare(child.Macro.Command.NameText, srcMacro.Macro.Command.NameText) != 0)
                {
                    child = srcMacro.wclone(this.Database) as MenuMacro;
                }

                btn.MenuMacroID = child.UID;
                btn.TooltipTitle.AbcText = child.Macro.MacroName.AbcText;
                btn.Text = child.Macro.MacroName.AbcText;
                insertobj = btn;
            }
            else if (bClone)
            {
                // Copy case: a wclone with new identifiers is inserted, and it and its descendants
                // are marked with a user revision.
                insertobj = obj.wclone(this.Database);
                insertobj.ChangeModifiedRev(true);
                insertobj.ChangeSubNodesModifiedRev(true);
            }
            else
            {
                // Move case: obj is first taken out of this container, so moving a child within
                // the same split button does not leave it in the list twice.
                bool isRemove = this.mRibboSplitButtonSubElements.remove(obj);
                insertobj = obj;
                // 菜单项在当前菜单栏中不存在
                if (false == isRemove && CuiMenuCmdOp.kDropOp == menuCmdOp)
                {
                    // The wclone is inserted instead of obj, which is left untouched, and it is
                    // marked like a copy.
                    insertobj = obj.wclone(this.Database);
                    insertobj.ChangeModifiedRev(true);
                    insertobj.ChangeSubNodesModifiedRev(true);
                }
            }

            // If obj was objRef and has just been removed, objRef is no longer found and the
            // object is appended at the end.
            if (mRibboSplitButtonSubElements.contains(objRef))
            {
                if (bForward)
                {
                    mRibboSplitButtonSubElements.insertBefore(objRef, insertobj);
                }
                else
                {
                    mRibboSplitButtonSubElements.insertAfter(objRef, insertobj);
                }
            }
            else
            {
                mRibboSplitButtonSubElements.add(insertobj);
            }
            // Reached for every insert, including pure moves within this button.
            ChangeModifiedRev(true);

            return (true);


        }

        /// <summary>
        /// Removes obj from the children and marks the button modified only when something was
        /// actually removed.
        /// </summary>
        public override Boolean removeCuiObject(CuiObject obj)
        {
            if (this.RemoveSubElement(obj))
            {
                ChangeModifiedRev(true);
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Appends two commands bound to this button to the caller's list, insert separator first
        /// and delete second.
        /// </summary>
        public override void getMenuCommands(List<CuiObjectMenuCommand> cmds)
        {
            InsertRibbonSeparatorMenuCmd insertRibbonSeparatorMenuCmd = new InsertRibbonSeparatorMenuCmd(this);
            cmds.Add(insertRibbonSeparatorMenuCmd);

            DeleteMenuCmd deleteMenuCmd = new DeleteMenuCmd(this);
            cmds.Add(deleteMenuCmd);
        }

        /// <summary>
        /// Reports true unconditionally; IsSupportCopyCmd below does the same.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override bool IsSupportRenameCmd
        {
            get
            {
                return true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool IsSupportCopyCmd
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Lists the types treated as siblings of a dragged object; it tests types rather than
        /// names and is wider than canInsertCuiObject, including RibbonSplitButton, RibbonRowPanel,
        /// RibbonGalleryControl and RibbonDataBoundDropDown.
        /// </summary>
        public override bool isBrother(CuiObject dragObj)
        {
            if (dragObj is MenuMacro || dragObj is RibbonCommandButton
                 || dragObj is RibbonSplitButton || dragObj is RibbonSeparator
                 || dragObj is RibbonRowPanel || dragObj is RibbonButton || dragObj is RibbonControl ||
                dragObj is RibbonGalleryControl || dragObj is RibbonToggleButton ||
                dragObj is RibbonDataBoundDropDown)
            {
                return (true);
            }
            return (false);
        }
        #region Property

        /// <summary>
        /// The grid's name is the button text: it reads and writes mText, the same field as Text.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [CuiPropertyOrder(1)]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropName_Description")]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyDisplayName("RaltaRen_PropName_DisplayName")]
        public override string PropName
        {
            get
            {
                return this.mText;
            }
            set
            {

                this.mText = value;
            }
        }

        /// <summary>
        /// Returns the Description text or null when there is none; setting it creates and inits a
        /// Description bound to this Database when missing, so even setting null leaves a
        /// Description behind.
        /// </summary>
        [CuiPropertyOrder(2)]
        [CuiPropertyCategroy("IDPC_DISPLAY_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropExplain_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropDescription_DisplayName")]
        public string PropDescription
        {
            get
            {
                if (null != this.Description)
                {
                    return this.Description.AbcText;
                }
                return null;
            }
            set
            {
                if (null != this.Description)
                {
                    this.Description.AbcText = value;
                }
                else
                {
                    this.Description = new Description(this.Database);
                    this.Description.init();
                    this.Description.AbcText = value;
                }
            }
        }

        /// <summary>
        /// Parses Behavior ignoring case, so "dropdownfollow" gives DropDownFollow, and falls back
        /// to DropDownFollow when it does not parse. The setter stores the enum member name; for a
        /// value with no defined name Enum.GetName returns null and the Behavior setter then stores
        /// DropDownFollow.
        /// </summary>
        [CuiPropertyOrder(6)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropBehavior_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropBehavior_DisplayName")]
        public eBehavior AttBehavior
        {
            get
            {
                eBehavior behavior = eBehavior.DropDownFollow;
                if (!Enum.TryParse<eBehavior>(Behavior, true, out behavior))
                {
                    return eBehavior.DropDownFollow;
                }
                return behavior;
            }
            set
            {
                Behavior = Enum.GetName(typeof(eBehavior), value);
            }
        }

        /// <summary>
        /// Same scheme as AttBehavior with IconText as the fallback; a stored "icontext" reads as
        /// IconText but keeps its lower case until the grid sets a value.
        /// </summary>
        [CuiPropertyOrder(5)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropListStyle_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropListStyle_DisplayName")]
        public eListStyle AttListStyle
        {
            get
            {
                eListStyle listStyle = eListStyle.IconText;
                if (!Enum.TryParse<eListStyle>(ListStyle, true, out listStyle))
                {
                    return eListStyle.IconText;
                }
                return listStyle;
            }
            set
            {
                ListStyle = Enum.GetName(typeof(eListStyle), value);
            }
        }

        /// <summary>
        /// LargeWithHorizontalText, in any case, is shown as LargeWithText before parsing, and
        /// other unparsable strings show as SmallWithoutText. The stored string changes only when
        /// the grid sets a value, which writes the enum name, e.g. LargeWithText.
        /// </summary>
        [CuiPropertyOrder(3)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyButtonStyle_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropButtonStyle_DisplayName")]
        public eButtonStyle AttButtonStyle
        {
            get
            {
                string buttonStyle = ButtonStyle;
                if (0 == string.Compare("LargeWithHorizontalText", buttonStyle, true))
                {
                    buttonStyle = "LargeWithText";
                }

                eButtonStyle eStyle = eButtonStyle.SmallWithoutText;
                if (!Enum.TryParse<eButtonStyle>(buttonStyle, true, out eStyle))
                {
                    return eButtonStyle.SmallWithoutText;
                }
                return eStyle;
            }
            set
            {
                ButtonStyle = Enum.GetName(typeof(eButtonStyle), value);
            }
        }

        /// <summary>
        /// Hidden from the grid. Parses Grouping ignoring case, so "true" gives
        /// eRibbonTabDisplay.True, which is also the fallback. Setting it stores the member name,
        /// turning "true" into "True".
        /// </summary>
        [CuiPropertyOrder(4)]
        [CuiPropertyCategroy("IDPC_APPEARANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropGrouping_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropGrouping_DisplayName")]
        [System.ComponentModel.Browsable(false)]
        public eRibbonTabDisplay AttGrouping
        {
            get
            {

                eRibbonTabDisplay display = eRibbonTabDisplay.True;
                if (!Enum.TryParse<eRibbonTabDisplay>(Grouping, true, out display))
                {
                    return eRibbonTabDisplay.True;
                }
                return display;
            }
            set
            {
                Grouping = Enum.GetName(typeof(eRibbonTabDisplay), value);
            }
        }

        /// <summary>
        /// Hidden from the grid. Reads the KeyTip field; a value that fails
        /// CuiAttributeHelper.KeyHintsCheck is dropped without notice and the old key tip stays.
        /// </summary>
        [CuiPropertyOrder(7)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropKeyHints_Description")]
        [System.ComponentModel.Browsable(false)]
        [CuiPropertyDisplayName("RaltaRen_PropKeyHints_DisplayName")]
        public string AttKeyHints
        {
            get
            {
                return mKeyTip;
            }
            set
            {
                if (CuiAttributeHelper.KeyHintsCheck(value))
                    mKeyTip = value;
            }
        }

        /// <summary>
        /// Shows the tooltip title text or null; setting creates and inits a TooltipTitle bound to
        /// this Database when none exists, as PropDescription does for Description.
        /// </summary>
        [CuiPropertyOrder(8)]
        [CuiPropertyCategroy("IDPC_ACCESS_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonSplitButton_PropTooltipTitle_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropTooltipTitle_DisplayName")]
        public string AttTooltipTitle
        {
            get
            {
                if (mTooltipTitle != null)
                    return mTooltipTitle.AbcText;
                else
                    return null;
            }
            set
            {
                if (null != mTooltipTitle)
                    mTooltipTitle.AbcText = value;
                else
                {
                    mTooltipTitle = new TooltipTitle(this.Database);
                    mTooltipTitle.init();
                    mTooltipTitle.AbcText = value;
                }
            }
        }

        /// <summary>
        /// Read-only view of UID, so the ID shown in the grid changes only through init, read,
        /// copyFrom or wcopyFrom.
        /// </summary>
        [CuiPropertyOrder(9)]
        [CuiPropertyCategroy("IDPC_ADVANCE_NAME")]
        [CuiPropertyDescription("RaltaRen_RibbonToggleButton_PropertyElementID_Description")]
        [CuiPropertyDisplayName("RaltaRen_PropElementID_DisplayName")]
        public string AttElementID
        {
            get
            {
                return UID;
            }
        }

        /// <summary>
        /// Another view of the SmallImage field, edited with the image editor; it writes the field
        /// directly with no fallback.
        /// </summary>
        [CuiPropertyOrder(10)]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropSmallImage_Description")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyDisplayName("RaltaRen_PropSmallImage_DisplayName")]
        public string AttSmallPicture
        {
            get
            {
                return this.mSmallImage;
            }
            set
            {
                this.mSmallImage = value;
            }
        }

        /// <summary>
        /// Another view of the LargeImage field, edited the same way as AttSmallPicture.
        /// </summary>
        [CuiPropertyOrder(11)]
        [CuiPropertyCategroy("IDPC_IMAGE_NAME")]
        [CuiPropertyDescription("RaltaRen_PopMenuItem_PropLargeImage_Description")]
        [System.ComponentModel.Editor(typeof(CuiProertyImageEditAttribute), typeof(System.Drawing.Design.UITypeEditor))]
        [CuiPropertyDisplayName("RaltaRen_PropLargeImage_DisplayName")]
        public string AttBigPicture
        {
            get
            {
                return this.mLargeImage;
            }
            set
            {
                this.mLargeImage = value;
            }
        }
        #endregion

        #region 实现树节点和数据接口
        /// <summary>
        /// True when the container exists and reports at least one child.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool HasSubNode
        {
            get
            {
                var container = mRibboSplitButtonSubElements;
                if (null == container)
                    return false;

                if (container.ChildCount > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// ChildCount of the container, or 0 before it exists; SubNodeList can hold fewer nodes,
        /// since it skips null children and types it does not list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SubNodeCount
        {
            get
            {
                var container = mRibboSplitButtonSubElements;
                if (null == container)
                    return 0;

                return container.ChildCount;

            }
        }

        /// <summary>
        /// Rebuilds the shared m_SubNodes from the children and returns it, or null before the
        /// container exists. Each child goes to the first branch whose type test it passes and
        /// receives a label through setData and this button's RibbonPanelSource; children of other
        /// types, such as a nested RibbonSplitButton, are left out.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<ICuiTreeNode> SubNodeList
        {
            get
            {
                var container = mRibboSplitButtonSubElements;
                if (null == container)
                    return null;

                m_SubNodes.Clear();

                foreach (CuiObject pObject in this.mRibboSplitButtonSubElements)
                {
                    if (null != pObject)
                    {
                        if (pObject is RibbonButton)
                        {
                            var pThisObject = pObject as RibbonButton;
                            pThisObject.setData(pThisObject.Text);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);
                        }
                        else if (pObject is RibbonCommandButton)
                        {
                            // Command buttons are labelled by PropName with each carriage return
                            // turned into a space and null treated as empty, e.g. "Open\r\nFile"
                            // becomes "Open \nFile".
                            var pThisObject = pObject as RibbonCommandButton;
                            string PropName = pThisObject.PropName;
                            if (string.IsNullOrEmpty(PropName))
                            {
                                PropName = string.Empty;
                            }
                            PropName = PropName.Replace("\r", " ");
                            pThisObject.setData(PropName);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;

                            m_SubNodes.Add(pThisObject);


                        }
                        else if (pObject is RibbonControl)
                        {
                            var pThisObject = pObject as RibbonControl;
                            pThisObject.setData(pThisObject.Text);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);
                        }
                        else if (pObject is RibbonDataBoundDropDown)
                        {
                            var pThisObject = pObject as RibbonDataBoundDropDown;
                            pThisObject.setData(pThisObject.Text);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);
                        }
                        else if (pObject is RibbonGalleryControl)
                        {
                            var pThisObject = pObject as RibbonGalleryControl;
                            pThisObject.setData(pThisObject.Text);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);
                        }
                        else if (pObject is RibbonSeparator)
                        {
                            var pThisObject = pObject as RibbonSeparator;
                            // Separators carry no text, so they are shown as "--".
                            pThisObject.setData("--");
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);

                        }
                        else if (pObject is RibbonToggleButton)
                        {
                            var pThisObject = pObject as RibbonToggleButton;
                            pThisObject.setData(pThisObject.Text);
                            pThisObject.RibbonPanelSource = this.RibbonPanelSource;
                            m_SubNodes.Add(pThisObject);
                        }

                    }
                }

                return m_SubNodes;
            }
        }

        /// <summary>
        /// Set from outside; SubNodeList passes this value on to each child it lists.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public RibbonPanelSource RibbonPanelSource
        {
            get;
            set;
        }

        /// <summary>
        /// Reports true unconditionally.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool PropertyGridVisible
        {
            get { return (true); }
        }


        #endregion
    }
}
