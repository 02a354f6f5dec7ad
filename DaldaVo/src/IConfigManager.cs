/*
 * Holds global settings in a serializable context and provides a modal folder-picker dialog built
 * on a TreeView. GlobalConfigerContext keeps the authorization file path and install path as
 * fields, mirrors them into a lazily built dictionary, and serializes only the two fields.
 * CloudFolderBrowser is built by its constructor; Initialize then applies the optional texts and
 * icon, loads the icons, hooks tree events and fills the tree recursively from the root folder.
 * Every tree node stores its full folder path in Name, which the OK, New Folder, label-edit and
 * Delete handlers use to pick, create or remove folders.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Linq;
using ZwBase;

namespace DaldaVo
{
    // usercallback to notify the ui that the user info is available
    public delegate void UserInfoCallback(string userinfo);

    /// <summary>
    /// provide a structure of the global settings
    /// </summary>
    [SerializableAttribute()]
    public class GlobalConfigerContext : ISerializable
    {
        #region class constructors
        /// <summary>
        /// create a GlobalConfigerContext instance
        /// </summary>
        public GlobalConfigerContext()
        {
            // GetCallingAssembly is the assembly whose code called this constructor; its file
            // location is cut down to the containing folder, so a location of C:\App\X.dll leaves
            // m_installPath as C:\App.
            String workingDir = m_installPath = Assembly.GetCallingAssembly().Location;
            workingDir = Path.GetDirectoryName(workingDir);
            this.m_installPath = workingDir;
        }

        /// <summary>
        /// create a GlobalConfigerContext instance
        /// </summary>
        /// <param name="data">the global setting parameters</param>
        public GlobalConfigerContext(Dictionary<String, String> data)
        {
            // A null dictionary throws; a missing key leaves that field at its String.Empty
            // initializer.
            if (data == null)
            {
                throw new ArgumentNullException();
            }
            // Clearing the cache makes SerializableParam rebuild the dictionary from the fields
            // just set.
            m_seriParam = null;
            if (data.ContainsKey("AuthorizationFilePath"))
            {
                this.m_authFilePath = data["AuthorizationFilePath"];
            }
            if (data.ContainsKey("ProductInstallPath"))
            {
                this.m_installPath = data["ProductInstallPath"];
            }
        }
        #endregion

        #region IConfigManagerContext Members
        /// <summary>
        /// where the authorization file is located
        /// </summary>
        public String AuthorizationFilePath
        {
            get
            {
                return this.m_authFilePath;
            }

            set
            {
                this.m_authFilePath = value;
                // Before SerializableParam has been read there is no dictionary to update; its
                // first read copies the current fields anyway.
                if (m_seriParam != null)
                {
                    m_seriParam["AuthorizationFilePath"] = value;
                }
            }
        }

        /// <summary>
        /// where is the product installed
        /// </summary>
        public String ProductInstallPath
        {
            get
            {
                return this.m_installPath;
            }

            set
            {
                this.m_installPath = value;
                // Same rule as AuthorizationFilePath: the cached dictionary follows the field once
                // it exists.
                if (m_seriParam != null)
                {
                    m_seriParam["ProductInstallPath"] = value;
                }
            }
        }

        /// <summary>
        /// get the setting in a dictionary form 
        /// </summary>
        public Dictionary<String, String> SerializableParam
        {
            get
            {
                // Built once and then returned as the same instance; the property setters write
                // through to it, but edits a caller makes to the dictionary do not change the
                // fields.
                if (m_seriParam == null)
                {
                    this.m_seriParam = new Dictionary<String, String>();
                    m_seriParam.Add("AuthorizationFilePath", this.m_authFilePath);
                    m_seriParam.Add("ProductInstallPath", this.m_installPath);
                }
                return m_seriParam;
            }
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// get the setting in a dictionary
        /// </summary>
        /// <param name="info">data holder</param>
        /// <param name="context">serialize context</param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(
                                          SerializationInfo info,
                                          StreamingContext context)
        {
            // Only the two paths are written, under the same keys the serialization constructor
            // reads; the cached dictionary is not sent, so a deserialized copy rebuilds it on
            // demand.
            info.AddValue("AuthorizationFilePath", this.m_authFilePath);
            info.AddValue("ProductInstallPath", this.m_installPath);
        }
        #endregion

        #region class fields
        /// <summary>
        /// construct GlobalConfigerContext from a serialized stream
        /// </summary>
        /// <param name="info">data holder</param>
        /// <param name="context">serialize context</param>
        protected GlobalConfigerContext(
                                        SerializationInfo info, StreamingContext context)
        {
            // The cache starts empty so SerializableParam rebuilds it from the restored fields.
            m_seriParam = null;
            this.m_authFilePath = info.GetString("AuthorizationFilePath");
            this.m_installPath = info.GetString("ProductInstallPath");
        }
        /// <summary>
        /// dictionary form setting context
        /// </summary>
        private Dictionary<String, String> m_seriParam;
        /// <summary>
        /// authorization file path
        /// </summary>
        private String m_authFilePath = String.Empty;
        /// <summary>
        /// installation path
        /// </summary>
        private String m_installPath = String.Empty;
        #endregion
    }

    /// <summary>
    /// the folder browser ui 
    /// </summary>
    public class CloudFolderBrowser : Form
    {
        /// <summary>
        /// resource required
        /// </summary>
        private static readonly String sDefultTitleIcon = String.Empty;
        /// <summary>
        /// Defaults used by InitializeForm only when the matching property was never set; a setter
        /// given an empty string replaces the default with empty text.
        /// </summary>
        private static readonly String sDefultTitleText = "Browse Cloud Folder";
        private static readonly String sDefultNewFolderText = "New Folder...";
        private static readonly String sDefultOkText = "OK";
        private static readonly String sDefultCancelText = "Cancel";
        /// <summary>
        /// slash required
        /// </summary>
        private static readonly String sDoubleSlash = "\\";
        /// <summary>
        /// icons for directory
        /// </summary>
        private static readonly String sRootIconKey = "rootIcon";
        /// <summary>
        /// Keys used with IndexOfKey on m_icons to find the image index for root and folder nodes.
        /// </summary>
        private static readonly String sFolderIconKey = "folderIcon";

        /// <summary>
        /// the selected path
        /// </summary>
        private String m_selectpath;
        /// <summary>
        /// the browser is initialized or not
        /// </summary>
        private Boolean m_bInitialized;
        /// <summary>
        /// title icon
        /// </summary>
        private String m_titleicon;
        /// <summary>
        /// title text
        /// </summary>
        private String m_titletext;
        /// <summary>
        /// new folder button text
        /// </summary>
        private String m_newfoldertext;
        /// <summary>
        /// ok button text
        /// </summary>
        private String m_oktext;
        /// <summary>
        /// cancel button text
        /// </summary>
        private String m_canceltext;
        /// <summary>
        /// tree node of directory root
        /// </summary>
        private TreeNode m_rootNode;
        /// <summary>
        /// the directory root path
        /// </summary>
        private String m_rootpath;
        /// <summary>
        /// the directory root name
        /// </summary>
        private String m_roottext;
        /// <summary>
        /// required by winform
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// tree view of browser
        /// </summary>
        private TreeView tvBrowser;
        /// <summary>
        /// new folder button
        /// </summary>
        private Button btnNewFolder;
        /// <summary>
        /// ok button
        /// </summary>
        private Button btnOK;
        /// <summary>
        /// cancel button
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// icons of directory
        /// </summary>
        private ImageList iconList;
        /// <summary>
        /// the image list accessible
        /// </summary>
        private ImageList m_icons = new ImageList();

        /// <summary>
        /// get the selected path to present result
        /// </summary>
        public String SelectPath
        {
            get
            {
                // Null before any button is used and after Cancel or Escape; after OK it is the
                // selected node's full path, and New Folder sets it to the parent folder path.
                return m_selectpath;
            }
        }

        /// <summary>
        /// the browser is ready to work or not
        /// </summary>
        public Boolean IsInitialized
        {
            get
            {
                // Becomes true only at the end of Initialize, so an exception in any step leaves
                // it false.
                return m_bInitialized;
            }
        }

        /// <summary>
        /// set the title icon file
        /// </summary>
        public String TitleIcon
        {
            set
            {
                // Read only by InitializeForm, so this and the other text setters take effect only
                // when set before Initialize; a non-empty value is loaded as an icon file.
                this.m_titleicon = value;
            }
        }

        /// <summary>
        /// set the title text
        /// </summary>
        public String TitleText
        {
            set
            {
                this.m_titletext = value;
            }
        }

        /// <summary>
        /// set the text for new folder button
        /// </summary>
        public String NewFolderText
        {
            set
            {
                this.m_newfoldertext = value;
            }
        }

        /// <summary>
        /// set the text for ok button
        /// </summary>
        public String OkText
        {
            set
            {
                this.m_oktext = value;
            }
        }

        /// <summary>
        /// set the text for cancel button
        /// </summary>
        public String CancelText
        {
            set
            {
                this.m_canceltext = value;
            }
        }

        /// <summary>
        /// create a CloudFolderBrowser instance
        /// </summary>
        public CloudFolderBrowser()
        {
            // Only builds the controls; Initialize must still run before the dialog shows a tree,
            // otherwise the buttons keep their designer texts.
            this.InitializeComponent();
        }

        /// <summary>
        /// create a CloudFolderBrowser instance
        /// </summary>
        /// <param name="rootpath">root path of the dir</param>
        /// <param name="rootname">root name of the dir</param>
        public CloudFolderBrowser(String rootpath, String rootname)
        {
            this.InitializeComponent();
            this.Initialize(rootpath, rootname);
        }

        /// <summary>
        /// initialize the browser
        /// </summary>
        /// <param name="rootpath">root path of the dir</param>
        /// <param name="rootname">root name of the dir</param>
        public void Initialize(String rootpath, String rootname)
        {
            // Order matters: the texts are applied first, the icons are loaded before the root
            // node asks for their indexes, and the flag is set last. A second call re-runs the
            // earlier steps and then throws LogicalException because the tree already has a root.
            this.m_rootpath = rootpath;
            this.m_roottext = rootname;
            this.InitializeForm();
            this.InitializeIconList();
            this.InitializeEvent();
            this.InitializeRoot();
            this.m_bInitialized = true;
        }

        /// <summary>
        /// initialize the treeview icon list
        /// </summary>
        private void InitializeIconList()
        {
            // The tree's ImageList is m_icons, so every ImageIndex set later indexes into these
            // two images.
            this.m_icons.Images.Add(sRootIconKey, SybleContractRes.SybleICO);
            this.m_icons.Images.Add(sFolderIconKey, SybleContractRes.folderICO);
            this.tvBrowser.ImageList = m_icons;
        }

        /// <summary>
        /// initialize the treeview event
        /// </summary>
        private void InitializeEvent()
        {
            // Two separate KeyDown handlers: one reacts only to Delete, the other only to Escape.
            this.tvBrowser.KeyDown += new KeyEventHandler(tvBrowser_DeleteNode);
            this.tvBrowser.KeyDown += new KeyEventHandler(tvBrowser_ExitBrowser);
            this.tvBrowser.AfterLabelEdit +=
                            new NodeLabelEditEventHandler(tvBrowser_AfterLabelEdit);
            this.tvBrowser.AfterSelect += new TreeViewEventHandler(tvBrowser_AfterSelect);
        }

        /// <summary>
        /// initialize the browser form
        /// </summary>
        private void InitializeForm()
        {
            // The resource icon is the fallback; a title icon path, when set, replaces it.
            this.Icon = SybleContractRes.SybleICO;
            if (!String.IsNullOrEmpty(m_titleicon))
            {
                this.Icon = new Icon(m_titleicon);
            }
            // Each text falls back to its default only when null, which is how an unset property
            // looks.
            if (m_titletext == null)
            {
                this.Text = CloudFolderBrowser.sDefultTitleText;
            }
            else
            {
                this.Text = m_titletext;
            }
            if (m_newfoldertext == null)
            {
                this.btnNewFolder.Text = CloudFolderBrowser.sDefultNewFolderText;
            }
            else
            {
                this.btnNewFolder.Text = m_newfoldertext;
            }
            if (m_oktext == null)
            {
                this.btnOK.Text = CloudFolderBrowser.sDefultOkText;
            }
            else
            {
                this.btnOK.Text = m_oktext;
            }
            if (m_canceltext == null)
            {
                this.btnCancel.Text = CloudFolderBrowser.sDefultCancelText;
            }
            else
            {
                this.btnCancel.Text = m_canceltext;
            }
        }

        /// <summary>
        /// initialize the root node of tree view
        /// </summary>
        private void InitializeRoot()
        {
            // Checks run in order: empty path or name throws InputStreamException, a missing
            // folder throws FileNotExistsException, and an already filled tree throws
            // LogicalException.
            if (String.IsNullOrEmpty(m_rootpath) ||
                String.IsNullOrEmpty(m_roottext))
            {
                throw new InputStreamException(this.GetType().ToString(), "InitializeRoot",
                    "the root path or the root name is null or empty");
            }
            if (!Directory.Exists(this.m_rootpath))
            {
                throw new FileNotExistsException(this.GetType().ToString(), "InitializeRoot",
                    "the root path do not exist in the disc");
            }
            if (tvBrowser.Nodes.Count != 0)
            {
                throw new LogicalException(this.GetType().ToString(), "InitializeRoot",
                    "there is a root in the treeview browser");
            }
            this.m_rootNode = new TreeNode();
            // Name holds the full folder path and Text the display name; every node follows this,
            // so handlers treat Name as the path.
            m_rootNode.Name = m_rootpath;
            m_rootNode.Text = m_roottext;
            this.SetNodeIcon(m_rootNode, m_icons.Images.IndexOfKey(sRootIconKey), m_icons.Images.IndexOfKey(sRootIconKey));
            this.tvBrowser.Nodes.Add(m_rootNode);
            // Loads the whole folder tree under the root at once and expands only the root.
            this.ExpendSubDirectory(m_rootNode, true);
        }

        /// <summary>
        /// deal with the ok button event
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no node selected the handler throws IllogicalOperationException instead of
            // closing the dialog.
            TreeNode tn = this.tvBrowser.SelectedNode;
            if (tn == null)
            {
                throw new IllogicalOperationException(this.GetType().ToString(),
                    "btnOK_Click", "there is no node selected");
            }
            this.m_selectpath = tn.Name;
            // Setting DialogResult closes the modal form, and ShowDialog returns OK to the caller,
            // which then reads SelectPath.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// deal with the cancel button event
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_selectpath = null;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// deal with the new folder button event
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            TreeNode tn = this.tvBrowser.SelectedNode;
            if (tn == null)
            {
                throw new IllogicalOperationException(GetType().ToString(), "btnNewFolder_Click",
                    "there is no node selected to create new folder");
            }
            // The parent's path is kept in m_selectpath because tvBrowser_AfterLabelEdit builds
            // the new folder path from it once the user names the node.
            this.m_selectpath = tn.Name;
            TreeNode newnode = new TreeNode();
            // The new node gets a folder icon but no Name yet; its path is assigned only after a
            // non-empty label is entered.
            this.SetNodeIcon(newnode, this.m_icons.Images.IndexOfKey(
                DaldaVo.CloudFolderBrowser.sFolderIconKey), this.m_icons.Images.IndexOfKey(
                DaldaVo.CloudFolderBrowser.sFolderIconKey));
            tn.Nodes.Add(newnode);
            // Selecting the new node before editing lets BeginEditNode disable OK and New Folder
            // until the edit ends.
            tvBrowser.SelectedNode = newnode;
            this.BeginEditNode(newnode);
        }

        /// <summary>
        /// deal with the label edit end event
        /// </summary>
        private void tvBrowser_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // TreeView reports a null Label when the edit is cancelled or the text is unchanged; a
            // new node starts with empty text, so in that case the node is removed.
            if (!String.IsNullOrEmpty(e.Label))
            {
                String path = m_selectpath;
                // Trailing backslashes are trimmed before one is added. For example,
                // "C:\Root\" with label "New" gives "C:\Root\New".
                path = path.TrimEnd(DaldaVo.CloudFolderBrowser.sDoubleSlash.ToCharArray()) +
                        DaldaVo.CloudFolderBrowser.sDoubleSlash + e.Label.ToString();
                e.Node.Name = path;
                e.Node.Text = e.Label.ToString();
               
                // Sibling folders on disk are compared by name with exact, case-sensitive string
                // equality. A clash warns, clears the text and re-opens editing, and the return
                // skips EndEditNode so LabelEdit stays on.
                TreeNode brother = e.Node.Parent;
                DirectoryInfo dirInfo = new DirectoryInfo(brother.Name);
                // If the parent folder does not exist on disk, no folder is created, yet the node
                // keeps its new name and editing ends.
                if (dirInfo.Exists)
                {
                    DirectoryInfo[] dirs = dirInfo.GetDirectories();
                    if (Enumerable.Count(dirs) > 0)
                    {
                        foreach (DirectoryInfo dir in dirs)
                        {
                            if (e.Node.Text == dir.Name)
                            {
                                MessageBox.Show("There is a folder with the same name", "Warning", 
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Node.Text = String.Empty;
                                this.BeginEditNode(e.Node);
                                return;
                            }
                        }
                    }
                    try
                    {
                        // A name differing only in case, such as "docs" beside "Docs", passes the
                        // sibling check above and can still be found here by Directory.Exists,
                        // which leads to the "the folder has existed" message.
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                            // Re-enables the buttons that BeginEditNode turned off.
                            this.SetButtonState(true);
                        }
                        else
                        {
                            // Every failure path shows the message and then removes the new node
                            // through RemoveEditNode.
                            this.ShowException(new InvalidArgException(this.GetType().ToString(), 
                                "tvBrowser_AfterLabelEdit", "the folder has existed"), this.RemoveEditNode, e.Node);
                        }
                    }
                    catch (ArgumentException)
                    {
                        this.ShowException(new InputStreamException(this.GetType().ToString(), 
                            "tvBrowser_AfterLabelEdit", "the path contains some illegal characters or " +
                            "it is null"), this.RemoveEditNode, e.Node);
                    }
                    catch (PathTooLongException)
                    {
                        this.ShowException(new InputStreamException(this.GetType().ToString(),
                            "tvBrowser_AfterLabelEdit", "the length of path is too long"), this.RemoveEditNode, e.Node);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        this.ShowException(new InvalidArgException(this.GetType().ToString(),
                            "tvBrowser_AfterLabelEdit", "the path is not available"), this.RemoveEditNode, e.Node);
                    }
                    catch (NotSupportedException)
                    {
                        this.ShowException(new InputStreamException(this.GetType().ToString(),
                            "tvBrowser_AfterLabelEdit", "the path contains the character ':'"), this.RemoveEditNode, e.Node);
                    }
                }
                // Turns label editing off again after a completed name, whether or not creating
                // the folder succeeded.
                this.EndEditNode();
            }
            else
            {
                this.RemoveEditNode(e.Node);
                this.EndEditNode();
            }
        }

        /// <summary>
        /// deal with the treeview select event
        /// </summary>
        private void tvBrowser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Gray marks folders that are read-only or could not be read, and such a node cannot
            // be picked or used as the parent for a new folder.
            if (e.Node.ForeColor == Color.Gray)
            {
                this.SetButtonState(false);
            }
            else
            {
                this.SetButtonState(true);
            }
        }

        /// <summary>
        /// deal with the delete event
        /// </summary>
        private void tvBrowser_DeleteNode(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (tvBrowser.SelectedNode == null)
                {
                    return;
                }
                // Gray folders are refused before the confirmation prompt is shown.
                if (Color.Gray == tvBrowser.SelectedNode.ForeColor)
                {
                    System.Windows.Forms.MessageBox.Show("You have no permission to access this folder!", "Warning",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                TreeNode tn = this.tvBrowser.SelectedNode;
                String selectPath = tn.Name;
                DialogResult btnresult = System.Windows.Forms.MessageBox.Show(
                        "Would you want to delete this folder and its subfiles?", "Delete Folder",
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                if (DialogResult.OK == btnresult)
                {
                    try
                    {
                        // The recursive delete removes the folder with all its contents; the node
                        // leaves the tree only if the delete succeeds.
                        Directory.Delete(selectPath, true);
                        tn.Remove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        ShowException(new InputStreamException(this.GetType().ToString(),
                            "tvBrowser_DeleteNode", "the folder is not found"), null, null);
                    }
                    catch (System.IO.IOException)
                    {
                        ShowException(new InputStreamException(this.GetType().ToString(),
                            "tvBrowser_DeleteNode", "the path is null or it contains this application"), null, null);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        ShowException(new InvalidArgException(this.GetType().ToString(),
                            "tvBrowser_DeleteNode", "the folder contains some files that is readonly"), null, null);
                    }
                    catch (ArgumentException)
                    {
                        ShowException(new InputStreamException(this.GetType().ToString(),
                            "tvBrowser_DeleteNode", "the path contains some illegal characters"), null, null);
                    }
                }
            }
        }

        /// <summary>
        /// deal with the browser exit event
        /// </summary>
        private void tvBrowser_ExitBrowser(object sender, KeyEventArgs e)
        {
            // Escape is ignored while label editing is on, so it ends an edit without closing the
            // dialog.
            if (e.KeyCode == Keys.Escape && !tvBrowser.LabelEdit)
            {
                this.m_selectpath = null;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// expend sub folders under the specified dir
        /// </summary>
        /// <param name="treenode">the dir node to expend</param>
        /// <param name="isexpend">should the node also be expended</param>
        private void ExpendSubDirectory(TreeNode treenode, Boolean isexpend)
        {
            if (treenode == null)
            {
                throw new InputStreamException(this.GetType().ToString(), "ExpendSubDirectory",
                    "there is not any node to expend");
            }
            // Clearing first means a repeated call replaces the node's children instead of adding
            // duplicates.
            treenode.Nodes.Clear();
            try
            {
                DirectoryInfo directoryinfo = new DirectoryInfo(treenode.Name);
                if (directoryinfo.Exists)
                {
                    DirectoryInfo[] directoryinfos = directoryinfo.GetDirectories();
                    foreach (DirectoryInfo subInfo in directoryinfos)
                    {
                        // Hidden folders are skipped entirely; read-only ones are still listed but
                        // shown in gray.
                        if ((subInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            TreeNode node = new TreeNode();
                            this.SetNodeIcon(node, this.m_icons.Images.IndexOfKey(sFolderIconKey), this.m_icons.Images.IndexOfKey(sFolderIconKey));
                            node.Name = subInfo.FullName;
                            node.Text = subInfo.Name;
                            if ((subInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                node.ForeColor = Color.Gray;
                            }
                            treenode.Nodes.Add(node);
                            // The recursion passes false, so every level below is loaded at
                            // startup without being expanded; the depth of recursion follows the
                            // depth of the folder tree.
                            this.ExpendSubDirectory(node, false);
                        }
                    }
                    if (isexpend)
                    {
                        treenode.Expand();
                    }
                }
                else
                {
                    // A node whose path no longer exists on disk aborts the fill with
                    // InputStreamException.
                    throw new InputStreamException(this.GetType().ToString(), "ExpendSubDirectory",
                        "the root path is unavailable");
                }
            }
            catch (ArgumentNullException)
            {
                throw new InvalidArgException(this.GetType().ToString(), "ExpendSubDirectory",
                    "the path is null");
            }
            catch (ArgumentException)
            {
                throw new InputStreamException(this.GetType().ToString(), "ExpendSubDirectory",
                    "the path contains some illegal characters");
            }
            catch (PathTooLongException)
            {
                throw new InputStreamException(this.GetType().ToString(), "ExpendSubDirectory",
                    "the length of path is too long");
            }
            catch (DirectoryNotFoundException)
            {
                throw new InvalidArgException(this.GetType().ToString(), "ExpendSubDirectory",
                    "the path is not available");
            }
            catch (System.Security.SecurityException)
            {
                // A folder that cannot be read is grayed and left without children rather than
                // aborting the fill; its parents keep the nodes loaded so far.
                treenode.ForeColor = Color.Gray;
            }
            catch (UnauthorizedAccessException)
            {
                treenode.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// start to edit the treenode
        /// </summary>
        /// <param name="tn">the node to edit</param>
        private void BeginEditNode(TreeNode tn)
        {
            // LabelEdit must be on for BeginEdit to work; the buttons stay disabled until the edit
            // finishes, and a node already in edit is left alone.
            this.tvBrowser.LabelEdit = true;
            if (!tn.IsEditing)
            {
                this.SetButtonState(false);
                tn.BeginEdit();
            }
        }

        /// <summary>
        /// stop editing the treenode
        /// </summary>
        private void EndEditNode()
        {
            this.tvBrowser.LabelEdit = false;
        }

        /// <summary>
        /// set the state of the ok button and new folder button.
        /// </summary>
        /// <param name="enable">disable/enable the button</param>
        private void SetButtonState(Boolean enable)
        {
            this.btnNewFolder.Enabled = enable;
            this.btnOK.Enabled = enable;
        }

        /// <summary>
        /// set the node's icon
        /// </summary>
        /// <param name="tn">the node to set</param>
        /// <param name="iconIndex">index of the icon</param>
        /// <param name="iconSelectIndex">index of the icon when selected</param>
        private void SetNodeIcon(TreeNode tn, int iconIndex, int iconSelectIndex)
        {
            if (tn == null)
            {
                return;
            }
            // IndexOfKey returns -1 for a missing key, which fails this check and leaves the node
            // with the tree's default image.
            if (iconIndex < 0 || iconIndex > this.m_icons.Images.Count)
            {
                return;
            }
            tn.ImageIndex = iconIndex;
            tn.SelectedImageIndex = iconSelectIndex;
        }
        /// <summary>
        /// delegate that handles the node involved in an exception
        /// </summary>
        /// <param name="treenode">the node to handle</param>
        private delegate Boolean DealExceptionDelegate(TreeNode treenode);

        /// <summary>
        /// show the exception via a messagebox
        /// </summary>
        /// <param name="ex">the exception to show</param>
        /// <param name="dealexception">handler applied to the node afterwards</param>
        /// <param name="treenode">the node to handle</param>
        private void ShowException(ZwException ex, DealExceptionDelegate dealexception, TreeNode treenode)
        {
            if (ex != null)
            {
                // The exception is never thrown; only its Description is shown.
                System.Windows.Forms.MessageBox.Show(ex.Description, "warning",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // The handler then acts on the node, for example RemoveEditNode dropping a node whose
            // folder could not be created; a null handler only shows the message.
            if (dealexception != null)
            {
                dealexception(treenode);
            }
        }

        /// <summary>
        /// delete the TreeNode from the TreeView
        /// </summary>
        /// <param name="treenode">the TreeNode to remove</param>
        /// <returns>false if there is no node to remove</returns>
        private Boolean RemoveEditNode(TreeNode treenode)
        {
            if (treenode == null)
            {
                // Returns false for a null node so callers through the delegate get a result
                // instead of an exception.
                return false;
            }
            treenode.Remove();
            return true;
        }

        /// <summary>
        /// release each object that is used within this class
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // m_icons is created by its field initializer rather than through components, so it
            // needs its own Dispose call.
            if (disposing && (m_icons != null))
            {
                m_icons.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialize the UI components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvBrowser = new System.Windows.Forms.TreeView();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.btnNewFolder = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvBrowser
            // 
            this.tvBrowser.Location = new System.Drawing.Point(12, 12);
            this.tvBrowser.Name = "tvBrowser";
            this.tvBrowser.Size = new System.Drawing.Size(336, 341);
            this.tvBrowser.TabIndex = 0;
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Location = new System.Drawing.Point(12, 365);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(103, 22);
            this.btnNewFolder.TabIndex = 1;
            this.btnNewFolder.Text = "button1";
            this.btnNewFolder.UseVisualStyleBackColor = true;
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(79, 21);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "button2";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(269, 365);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 21);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "button3";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CloudFolderBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 402);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNewFolder);
            this.Controls.Add(this.tvBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloudFolderBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CloudFolderBrowser";
            this.ResumeLayout(false);

        }

    }
}
