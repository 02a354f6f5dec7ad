/*
 * Models one ribbon tree node as a free-form attribute dictionary plus named fields, child
 * elements and a tooltip title, and adapts it for a property editor. GetProperties turns
 * attributes into typed rows, UpdateField writes an edited row back before deferring to the base
 * class, and Clone copies a whole subtree. Both UpdateField and GetProperties can post messages
 * through ZwWpfHelp.m_MsgCenter, so editing or even listing a command button notifies other
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZwRibbonBase
{
    public class ZwRibbonElement : ZwCUIObjectBase
    {
        public string CtrName;
        public string Name;
        public string SeparatorStyle;
        public string CmdName;

        /// <summary>
        /// Children are cloned recursively, so the copied subtree gets new UIDs throughout, while
        /// other attribute values are added as the same object references.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {

            ZwRibbonElement clone = new ZwRibbonElement();
            foreach (KeyValuePair<string, object> node in this.Attrs)
            {
                // The match ignores case but the copy is always stored under "UID", so an
                // attribute keyed "Uid" becomes "UID" in the clone, holding a new 32-hex-digit
                // GUID without dashes.
                if (string.Compare(node.Key, "UID", true) == 0)
                {
                    clone.Attrs["UID"] = Guid.NewGuid().ToString("N");
                }
                else
                {
                    clone.Attrs.Add(node.Key, node.Value);
                }
            }
            clone.ModifiedRev = this.ModifiedRev.Clone();

            foreach (ZwRibbonElement subNode in this.SubElements)
            {
                clone.SubElements.Add(subNode.Clone() as ZwRibbonElement);
            }
            clone.CtrName = this.CtrName;
            clone.Name = this.Name;
            clone.ToolTipTitle = this.ToolTipTitle.Clone();

            return clone;
        }

        /// <summary>
        /// Uses the default case-sensitive comparer, so ContainsKey and Keys.Contains need the
        /// exact key, while the loops below compare names ignoring case.
        /// </summary>
        public Dictionary<string, object> Attrs = new Dictionary<string, object>();
        public MDVersion ModifiedRev = new MDVersion();
        public List<ZwRibbonElement> SubElements = new List<ZwRibbonElement>();
        public ZwToolTipTitle ToolTipTitle = new ZwToolTipTitle();
        /// <summary>
        /// Label priority is the Text attribute, then a non-empty Name, then a non-empty CtrName,
        /// then the Id attribute; with none of these it returns null.
        /// </summary>
        public override string ToString()
        {
            if (this.Attrs.Keys.Contains("Text"))
            {
                return this.Attrs["Text"].ToString();
            }
            else if (string.Empty != this.Name && null != this.Name)
            {
                return this.Name;
            }
            else if (string.Empty != this.CtrName && null != this.CtrName)
            {
                return this.CtrName;
            }
            else if (this.Attrs.Keys.Contains("Id"))
            {
                return this.Attrs["Id"].ToString();
            }
            return null;
        }

        /// <summary>
        /// CtrName and CommandName set fields, Name writes only an existing Text attribute, and any
        /// other name must already be an exact attribute key. For the first three names value must
        /// be non-null, since ToString is called on it.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (string.Compare(sName, "CtrName", true) == 0)
            {
                this.CtrName = value.ToString();
            }
            else if (string.Compare(sName, "Name", true) == 0)
            {
                // The Name field is not set here; GetProperties copies it from Text later. Without
                // a Text attribute the call still reaches base.UpdateField.
                if (this.Attrs.ContainsKey("Text"))
                {
                    this.Attrs["Text"] = value.ToString();
                }
            }
            else if (string.Compare(sName, "CommandName", true) == 0)
            {
                this.CmdName = value.ToString();
            }
            else if (this.Attrs.Keys.Contains(sName))
            {
                this.Attrs[sName] = value;
            }
            else
            {
                // Unknown names stop here, so base.UpdateField never sees them.
                return;
            }
            // Only a command-name change on a RibbonCommandButton is announced, with this element
            // as payload.
            if (string.Compare(sName, "CommandName", true) == 0
                && string.Compare(this.CtrName, "RibbonCommandButton", true) == 0)
            {
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_TextUpdated, this, null);
            }

            base.UpdateField(sName, value);
        }

        /// <summary>
        /// Rows follow dictionary enumeration order. Separators always get one SeparatorStyle
        /// drop-down; other elements show Text as a leading editable Name row and UID, MenuMacroID
        /// and Id as read-only rows. Building the rows also sets Name from Text.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes result = new ZwObjectPropertes();
            if (string.Compare(this.CtrName, "AcRibbonSeparator", true) == 0)
            {
                if (this.Attrs.ContainsKey("SeparatorStyle"))
                {
                    // With a SeparatorStyle attribute present, that key gets one row: the
                    // drop-down bound to the field.
                    foreach (KeyValuePair<string, object> node in this.Attrs)
                    {
                        if (string.Compare("SeparatorStyle", node.Key, true) == 0)
                        {
                            result.Add(ZwPropertyInfo.CreateProperty("SeparatorStyle", this.SeparatorStyle, EnumPropertyType.eDropDown));
                        }
                        else if (string.Compare("UID", node.Key, true) == 0)
                        {
                            result.Add(ZwPropertyInfo.CreateProperty("UID", node.Value, EnumPropertyType.eTextNoEdit));
                        }
                        else if (string.Compare("Id", node.Key, true) == 0)
                        {
                            result.Add(ZwPropertyInfo.CreateProperty("Id", node.Value, EnumPropertyType.eTextNoEdit));
                        }
                        else
                        {
                            result.Add(ZwPropertyInfo.CreateProperty(node.Key, node.Value.ToString(), EnumPropertyType.eText));
                        }
                    }
                }
                else
                {

                    foreach (KeyValuePair<string, object> node in this.Attrs)
                    {
                        if (string.Compare("UID", node.Key, true) == 0)
                        {
                            result.Add(ZwPropertyInfo.CreateProperty("UID", node.Value, EnumPropertyType.eTextNoEdit));
                        }
                        else if (string.Compare("Id", node.Key, true) == 0)
                        {
                            result.Add(ZwPropertyInfo.CreateProperty("Id", node.Value, EnumPropertyType.eTextNoEdit));
                        }
                        else
                        {
                            result.Add(ZwPropertyInfo.CreateProperty(node.Key, node.Value.ToString(), EnumPropertyType.eText));
                        }
                    }
                    // With no SeparatorStyle attribute, the drop-down is appended after all
                    // attribute rows, still reading the field.
                    result.Add(ZwPropertyInfo.CreateProperty("SeparatorStyle", this.SeparatorStyle, EnumPropertyType.eDropDown));
                }
            }
            else
            {
                if (this.Attrs.ContainsKey("Text"))
                {
                    result.Add(ZwPropertyInfo.CreateProperty("Name", this.Attrs["Text"], EnumPropertyType.eText));
                    this.Name = this.Attrs["Text"].ToString();
                }

                foreach (KeyValuePair<string, object> node in this.Attrs)
                {
                    if (string.Compare("ButtonStyle", node.Key, true) == 0)
                    {
                        result.Add(ZwPropertyInfo.CreateProperty(node.Key, node.Value.ToString(), EnumPropertyType.eDropDown));
                    }
                    else if (string.Compare("UID", node.Key, true) == 0
                        || string.Compare("MenuMacroID", node.Key, true) == 0)
                    {
                        result.Add(ZwPropertyInfo.CreateProperty(node.Key, node.Value.ToString(), EnumPropertyType.eTextNoEdit));
                    }
                    else if (string.Compare("Id", node.Key, true) == 0)
                    {
                        result.Add(ZwPropertyInfo.CreateProperty("Id", node.Value, EnumPropertyType.eTextNoEdit));
                    }
                    else if (string.Compare("Text", node.Key, true) == 0)
                    {
                        if (string.Compare("RibbonCommandButton", this.CtrName, true) == 0)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_CmdNameUpdated, this, null);
                            result.Add(ZwPropertyInfo.CreateProperty("CommandName", this.CmdName, EnumPropertyType.eText));
                        }
                    }
                    else
                    {
                        // Null values become an empty string in this branch.
                        string val = null == node.Value ? string.Empty : node.Value.ToString();
                        result.Add(ZwPropertyInfo.CreateProperty(node.Key, val, EnumPropertyType.eText));
                    }
                }
            }
            return result;
        }

        public ZwRibbonElement() { }
        /// <summary>
        /// The flag is ignored; this acts like the parameterless constructor.
        /// </summary>
        public ZwRibbonElement(bool bFlag)
        {
        }
    }
}
