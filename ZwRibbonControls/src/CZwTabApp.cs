/*
 * Reads an XML file in which each child of the root is a group and each grandchild is an item,
 * builds a list of ZwAppGroup objects holding ZwAppData entries, and then shows that list as
 * buttons on one ribbon tab. LoadDataFile has to run before UpdateAppTab, because UpdateAppTab
 * reads only m_TabItems and the file path stored on each item; called first, it produces an empty
 * tab. _ribbon, _Resource and _GroupDlgStyle are set by the caller. Each load clears the list, so
 * a second load replaces the groups rather than appending to them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using EvnoTec.Controls.ZwRibbon;
using ZwRibbonSupport;
using System.Windows;
using System.IO;
using ZwRibbonBase;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace ZwRibbonControls
{
    /// <summary>
    /// App+对象
    /// </summary>
    public class CZwTabApp
    {
        /// <summary>
        /// UpdateAppTab looks for a tab with this name, ignoring case, so repeated updates reuse
        /// one tab instead of adding another.
        /// </summary>
        public const string APP_ID = "ID_AppTab";
        /// <summary>
        /// Prefix for group names, followed by the group name with all but letters, digits and underscores removed.
        /// </summary>
        public const string APP_ID_Pre = "ID_APP_";

        /// <summary>
        /// Header text given to the tab only when UpdateAppTab has to create it.
        /// </summary>
        public const string APP_Name = "App+";
        
        /// <summary>
        /// Names looked up in the XML: AppProperty and AppImageProperty are child element names,
        /// and the others are attribute names on group and item elements.
        /// </summary>
        public const string APP_String_Name = "Name";
        public const string APP_String_Reversion = "Reversion";
        public const string APP_String_Summary = "Summary";
        public const string APP_String_ClickNum = "ClickNum";
        public const string APP_String_AuthorSit = "AuthorSit";
        public const string APP_String_Author = "Author";
        public const string APP_String_Industry = "Industry";
        public const string APP_String_Update = "UpdateDate";
        public const string APP_String_Country = "Country";
        public const string APP_String_sid = "sid";
        public const string APP_String_tid = "tid";
        public const string APP_String_AppProperty = "AppProperty";
        public const string APP_String_AppImageProperty = "AppImageProperty";
        public const string APP_String_Label = "Label";


        /// <summary>
        /// Value and DataType are read only from AppProperty child elements, together with their
        /// Label.
        /// </summary>
        public const string APP_String_Value = "Value";
        public const string APP_String_DataType = "DataType";

        /// <summary>
        /// Target ribbon; while it is null, UpdateAppTab returns without doing anything.
        /// </summary>
        public Ribbon _ribbon{ get; set; }
        public string _ServerSite{ get; set; }
        /// <summary>
        /// Supplies the fallback button image and the tooltip footer text, and is used for every
        /// button built, so it must be set whenever a group has items.
        /// </summary>
        public ZwResourceCenter _Resource { get; set; }

        public Style _GroupDlgStyle{ get; set; }

        /// <summary>
        /// Path of the last loaded file, copied into every group and item; UpdateAppTab finds image
        /// files relative to its folder.
        /// </summary>
        private string m_sAppFilePath;
        /// <summary>
        /// Groups in document order, filled by LoadDataFile and read by UpdateAppTab.
        /// </summary>
        public List<ZwAppGroup> m_TabItems = new List<ZwAppGroup>();

        /// <summary>
        /// One document object is reused for every load and holds the most recently parsed file.
        /// </summary>
        private XmlDocument m_Doc = new XmlDocument();
        public CZwTabApp() { }

        /// <summary>
        /// Returns false if the file does not exist or if anything throws while parsing, for
        /// example malformed XML or a non-numeric ClickNum read in LoadGroupItems. On failure, the
        /// groups added before the exception stay in m_TabItems.
        /// </summary>
        public bool LoadDataFile(string sFilePath)
        {
            if (!File.Exists(sFilePath))
                return false;
            m_sAppFilePath = sFilePath;
            try
            {
                m_TabItems.Clear();
                // With a null resolver, Load does not fetch external resources such as DTDs that
                // the file refers to.
                m_Doc.XmlResolver = null;
                m_Doc.Load(sFilePath);
                XmlNode root = m_Doc.DocumentElement;
                // Each child node of the root is treated as one group, whatever its element name.
                foreach (XmlNode node in root.ChildNodes)
                {
                    ZwAppGroup appGroup = new ZwAppGroup();
                    appGroup.localPath = m_sAppFilePath;
                    appGroup.Name = node.Attributes[APP_String_Name] == null ? string.Empty : node.Attributes[APP_String_Name].Value.ToString();
                    // Label falls back to Name, so UpdateAppTab uses the group name as the header
                    // when no Label attribute is given.
                    appGroup.label = node.Attributes[APP_String_Label] == null ? appGroup.Name : node.Attributes[APP_String_Label].Value.ToString();
                    
                    appGroup.Reversion = node.Attributes[APP_String_Reversion] == null ? string.Empty : node.Attributes[APP_String_Reversion].Value.ToString();
                    appGroup.tid = node.Attributes[APP_String_tid] == null ? string.Empty : node.Attributes[APP_String_tid].Value.ToString();
                                          

                    // The items are parsed before the group is added, so a parse failure here
                    // leaves this group out of the list.
                    LoadGroupItems(node, appGroup);
                                       
                    m_TabItems.Add(appGroup);  
                }

                return true;
            }
            catch (System.Exception) 
            {
                return false;
            }
            
        }


        //组名称=标题名；
        public void UpdateAppTab()
        {
            // Called without a ribbon, this returns and leaves m_TabItems unchanged.
            if (_ribbon == null)
                return;

            RibbonTab tab = null;
            //查找是否已存在App+页
            foreach (RibbonTab item in _ribbon.Items)
            {
                if (string.Compare(item.Name, APP_ID, true) == 0)
                {
                    tab = item;
                    break;
                }
            }


            //没有则新增一Tab App+页
            if (tab == null)
            {
                tab = new RibbonTab();
                tab.Name = APP_ID;
                tab.Header = APP_Name;
                _ribbon.Items.Add(tab);
            }

            // Clearing removes every group from earlier calls, so the tab shows exactly what is in
            // m_TabItems now.
            tab.Items.Clear();

            /////新App+页
            foreach (ZwAppGroup group in m_TabItems)
            {
                // A failure while building one group skips that whole group and moves on to the
                // next. One example is an item path with no backslash, where LastIndexOf gives -1
                // and Substring throws. The group is added to the tab only after all its buttons
                // are built.
                try
                {
                    RibbonGroup tabgroup = new RibbonGroup();
                    // Characters other than letters, digits and underscores are removed because an
                    // element name cannot contain them: "My Tools" becomes "ID_APP_MyTools".
                    tabgroup.Name = APP_ID_Pre + new string(Array.FindAll(group.Name.ToCharArray(), c => char.IsLetterOrDigit(c) || c == '_'));
                    tabgroup.Header = group.label;
                    foreach (ZwAppData item in group.m_GroupItems)
                    {
                        // The image is looked for in an AppPath folder beside the data file, in a
                        // subfolder named after the group. For example, "C:\Data\apps.xml" with
                        // group "Tools" and image "icon.png" gives
                        // "C:\Data\AppPath\Tools\icon.png".
                        int nIndex = item.localPath.LastIndexOf("\\");
                        string sPath = item.localPath.Substring(0, nIndex) + "\\AppPath\\" + group.Name + "\\" + item.sImagePath;
                        RibbonButton button = new RibbonButton();
                        if (File.Exists(sPath))
                        {
                            try
                            {
                                // The same file is decoded twice, once for the large image and
                                // once for the small one.
                                button.LargeImageSource = new BitmapImage(new Uri(sPath, UriKind.Absolute));
                                button.SmallImageSource = new BitmapImage(new Uri(sPath, UriKind.Absolute));

                                // The group icon is taken from the first of its buttons whose
                                // image loads.
                                if (tabgroup.LargeImageSource == null)
                                    tabgroup.LargeImageSource = button.LargeImageSource;
                            }
                            catch (System.Exception)
                            {
                                // If the image file exists but cannot be loaded, the large image
                                // falls back to the script icon from the resource center.
                                button.LargeImageSource = _Resource.GetResource("ZWRC_SCRIPT", EnumResourceType.ZW_RC_IMAGE, new System.Drawing.Size(32, 32)) as ImageSource;
                            }
                        }
                        else
                            button.LargeImageSource = _Resource.GetResource("ZWRC_SCRIPT", EnumResourceType.ZW_RC_IMAGE, new System.Drawing.Size(32, 32)) as ImageSource;


                        // When an item has no Label, the button shows its Name.
                        button.Label = string.IsNullOrEmpty(item.Label) ? item.Name : item.Label;
                        button.ToolTipTitle = item.Name;
                        button.ToolTipDescription = item.Summary;
                        button.ToolTipFooterTitle = _Resource.GetResource("ID_RB1043", EnumResourceType.ZW_RC_STRING) as string;
                        // Each button gets its own command that holds its item, so clicking the
                        // button opens that item.
                        ZwAppTabButtonCommand cmd = new ZwAppTabButtonCommand();
                        cmd._Data = item;
                        button.Command = cmd;

                        tabgroup.Items.Add(button);
                    }

                    tab.Items.Add(tabgroup);
                    // Tag keeps the ZwAppGroup reachable from the ribbon group.
                    tabgroup.Tag = group;
                    tabgroup.Style = _GroupDlgStyle;
                }
                catch (System.Exception)
                {
                }
            }
        }


        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="pParent"></param>
        /// <param name="pGroup"></param>
        private void LoadGroupItems(XmlNode pParent, ZwAppGroup pGroup)
        {
            // Every child node of the group element becomes one item, whatever its element name.
            foreach (XmlNode code in pParent)
            {
                ZwAppData item = new ZwAppData();
                item.localPath = m_sAppFilePath;
                item.m_parent = pGroup;

                item.Name = code.Attributes[APP_String_Name] == null ? string.Empty : code.Attributes[APP_String_Name].Value.ToString();
                item.Summary = code.Attributes[APP_String_Summary] == null ? string.Empty : code.Attributes[APP_String_Summary].Value.ToString();
                item.Reversion = code.Attributes[APP_String_Reversion] == null ? string.Empty : code.Attributes[APP_String_Reversion].Value.ToString();
                // int.Parse throws on a non-numeric ClickNum; the exception reaches LoadDataFile,
                // which then returns false.
                item.ClickNum = code.Attributes[APP_String_ClickNum] == null ? 0 : int.Parse(code.Attributes[APP_String_ClickNum].Value.ToString());
                item.AuthorSite = code.Attributes[APP_String_AuthorSit] == null ? string.Empty : code.Attributes[APP_String_AuthorSit].Value.ToString();
                item.Industry = code.Attributes[APP_String_Industry] == null ? string.Empty : code.Attributes[APP_String_Industry].Value.ToString();
                item.Update = code.Attributes[APP_String_Update] == null ? string.Empty : code.Attributes[APP_String_Update].Value.ToString();
                item.Country = code.Attributes[APP_String_Country] == null ? string.Empty : code.Attributes[APP_String_Country].Value.ToString();
                item.Author = code.Attributes[APP_String_Author] == null ? string.Empty : code.Attributes[APP_String_Author].Value.ToString();
                item.sid = code.Attributes[APP_String_sid] == null ? string.Empty : code.Attributes[APP_String_sid].Value.ToString();
                // An empty Label here makes UpdateAppTab show the item's Name instead.
                item.Label = code.Attributes[APP_String_Label] == null ? string.Empty : code.Attributes[APP_String_Label].Value.ToString();


                // Only AppProperty children with a non-empty Label are kept; Value and DataType
                // default to empty strings.
                XmlNodeList nodeListProperty = code.SelectNodes(APP_String_AppProperty);
                if (nodeListProperty != null)
                {
                    foreach (XmlNode node in nodeListProperty)
                    {
                        string sLabel = node.Attributes[APP_String_Label] == null ? string.Empty : node.Attributes[APP_String_Label].Value;
                        string sValue = node.Attributes[APP_String_Value] == null ? string.Empty : node.Attributes[APP_String_Value].Value;
                        string sDataType = node.Attributes[APP_String_DataType] == null ? string.Empty : node.Attributes[APP_String_DataType].Value;
                        if (sLabel != string.Empty)
                        {
                            ZwAppProperty attribute = new ZwAppProperty();
                            attribute.Label = sLabel;
                            attribute.Value = sValue;
                            attribute.DataType = sDataType;
                            item.m_Attrbutes.Add(attribute);
                        }
                    }
                }

                //ThumbNail

                XmlNode imgNode = code.SelectSingleNode(APP_String_AppImageProperty);
                // An empty or missing AppImageProperty leaves sImagePath unset, and UpdateAppTab
                // then uses the fallback image.
                if (imgNode != null && imgNode.InnerText != string.Empty)
                {
                    item.sImagePath = imgNode.InnerText;
                }

                pGroup.m_GroupItems.Add(item);
            }


        }

    }
}
