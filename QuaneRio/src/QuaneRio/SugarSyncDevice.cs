/*
 * Exposes a SugarSync account as a CommonDevice. Connect logs in through DeviceConfigContract,
 * then InitFileTree maps the root directory to a remote folder under the user's magicBriefcase,
 * walks the remote tree into Tree while queuing create events, and starts a SugarEventEngine.
 * Remote entries are cached on a DirectoryNode's DirectoryObject or on a SugarSyncFile's Data, and
 * GetNodeEntry resolves, or creates, the remote folder behind a node. Pulse asks the engine to
 * scan; the engine's events run through ScanCreate, ScanDelete and ScanModify, which update Tree
 * and EventQueue, and Pulse then hands the queued events to FileEventHandler and clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvaVia.Device;
using ZalvaVia.File;
using System.Xml.Linq;
using System.IO;
using System.Security.Cryptography;
using Ralbezo.DeviceUtility;
using QuaneRio.Engine;
using System.Threading;
using Common.Logging;
using TelneTo;


namespace QuaneRio
{
    public class SugarSyncDevice: CommonDevice
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SugarSyncDevice));

        /// <summary>
        /// Null while disconnected; Disconnect resets it and IsConnected tests it first.
        /// </summary>
        public DeviceConfigContract m_proxy;
        SugarEventEngine m_engine;


        public SugarSyncDevice(string id, string name, string path, string desc, string[] ext, bool bIgnore, bool bTopDirOnly, bool bCanWrite, bool bSyncDelete, String appTokenFilePath, string userTokenFilePath)
            : base(id, name, path, desc, ext, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete, appTokenFilePath, userTokenFilePath)
        {
        }


        #region override from StorageDeviceBase

        public override bool IsConnected
        {
            // Needs an authorized session and a root DirectoryObject, which InitFileTree sets and
            // Disconnect clears.
            get { return (m_proxy != null && m_proxy.IsAuthorized && null!= Tree.FindDirectory(null).DirectoryObject); }
        }

        public override char PathSeparator
        {
            get { return '/'; }
        }

        public override bool Connect()
        {
            try
            {
                // A reconnect closes the current session and empties the tree before logging in
                // again.
                if (IsConnected)
                    Disconnect();

                m_proxy = new DeviceConfigContract(_appTokenPath, _userTokenPath);
                
                if(!m_proxy.LoginQuietly())
                    return false;

                Log.ErrorFormat("username:{0}", m_proxy.UserName);

                InitFileTree();
            }
            catch(Exception exc)
            {
                Log.Error(exc);
                return false;
            }

            return true;
        }

        public override void Disconnect()
        {
            if(m_proxy != null)
                m_proxy.Logoff();

            m_proxy = null;

            Tree.Clear();
            var entry = Tree.FindDirectory(null);
            // Clearing the root's entry makes IsConnected false and makes GetNodeEntry resolve the
            // root again on the next connect.
            entry.DirectoryObject = null;

        }

        public override void DeleteDirectory(string path)
        {
            try
            {
                var dirNode = Tree.FindDirectory(path);
                if (null == dirNode)
                    return;

                // This is the DirectoryNode overload, which goes through OpenOrInsert, so a folder
                // missing remotely is created before it is deleted.
                var entry = GetNodeEntry(dirNode);
                if (null == entry)
                    return;

                // The local tree changes only after the remote delete has finished; a failure or
                // cancellation is logged and rethrown with the tree unchanged.
                m_proxy.Api.DeleteSync(entry.Url).Wait(Token);

                Tree.DeleteDirectory(dirNode);

                Log.ErrorFormat("DeleteDirectory {0}", path);
            }
            catch(Exception exc)
            {
                Log.Error(exc);
                throw;
            }
            
        }

        protected override string GetDirectoryName(string path)
        {
            try
            {
                // Path.GetDirectoryName returns backslashes on Windows, so "/a/b/c.txt" gives
                // "\a\b", which becomes "/a/b".
                return System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
            }
            catch(Exception exc)
            {
                Log.Error(exc);
                throw;
            }
        }

        protected override IFile CreateFileObject(string filename, string filePath)
        {
            try
            {
                Log.ErrorFormat("create fileObject,name:{0},path:{1}", filename, filePath);

                // The new file has no remote entry yet, so DeleteFile skips it until its Data is
                // set.
                return new SugarSyncFile(this, filename, filePath, null);
            }
            catch(Exception exc)
            {
                Log.Error(exc);
                throw;
            }
        }

        public override void DeleteFile(string path)
        {
            // When syncing of deletes is off, local delete requests are ignored and no remote call
            // is made.
            if (!SyncDelete)
                return;

            try
            {
                FileNode node = Tree.FindNode(path) as FileNode;
                if (null != node)
                {
                    SugarSyncFile file = node.FileObject as SugarSyncFile;
                    if (null != file && null != file.Data && null != file.Data.Url)
                    {
                        m_proxy.Api.DeleteSync(file.Data.Url).Wait(Token);

                        // Keeps the parent's cached child list in step; Remove compares with
                        // Equals, which SugarEntry does not override, so only that same object is
                        // removed.
                        this.GetNodeEntry(node.Parent).Children.Remove(file.Data);

                        this.TreeRemoveFile(path);

                        Log.ErrorFormat("DeleteFile {0}", path);
                    }
                }
            }
            catch(Exception exc)
            {
                Log.Error(exc);
                throw;
            }
        }

        public override void Pulse()
        {
            try
            {
                // Without a handler nothing is scanned, so remote changes are not collected.
                if (this.FileEventHandler == null)
                    return;

                this.ScanSugar(Tree.FindDirectory(null));


                foreach (var v in EventQueue.Events)
                {
                    if (v != null)
                        try
                        {
                            // A handler exception is logged and the remaining events are still
                            // delivered.
                            this.FileEventHandler(this, v);
                        }
                        catch (Exception exc)
                        {
                            Log.Error(exc);
                        }
                }

                // The count is taken after delivery, and every event that was delivered is then
                // removed from the queue.
                EventQueue.Clear(EventQueue.Events.Count());

                RetryFailedTasks();

            }
            catch(Exception exc)
            {
                Log.Error(exc); 
                throw;
            }
        }

        #endregion

        private CancellationToken Token
        {
            get
            {
                // CancellerObject must be a CancellationTokenSource; any other object gives a null
                // from the cast and a NullReferenceException here.
                return (CancellerObject as CancellationTokenSource).Token;
            }
        }

        /// <summary>
        /// Looks for a child folder by exact, case-sensitive name and returns the first match; if
        /// there is none, or entry is a file, it creates the folder remotely. The new folder is not
        /// added to entry's cached Children.
        /// </summary>
        public SugarEntry OpenOrInsert(SugarEntry entry, string name)
        {
            var list = entry.Children;
            if (null != list)
                foreach (var v in list)
                {
                    if (v.Name.Equals(name))
                        return v;
                }

            // The address returned by CreateFolderSync becomes the URL; the SugarEntry constructor
            // strips listing suffixes and requires it to start with https.
            return new SugarEntry(m_proxy.Api.CreateFolderSync(entry.Url, name, Token).Result.ToString(), m_proxy.Api);
        }

        private SugarEntry GetNodeEntry(FileSystemNode node)
        {
            try
            {
                // A null or directory node goes to the DirectoryNode overload, where null means
                // the root; any exception is logged and turned into null.
                if (node == null || !node.IsFile)
                    return GetNodeEntry(node as DirectoryNode);

                if (node.IsFile)
                {
                    var fileObject = (node as FileNode).FileObject as SugarSyncFile;
                    if(null!= fileObject)
                         return fileObject.Data;
                }

                return null;
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                return null;
            }
        }

        public void ScanSugar(DirectoryNode node)
        {
            if (null == node)
                return;

            // Makes sure the root is bound to a remote folder before the engine compares remote
            // entries against the tree.
            if (null == node.DirectoryObject || (!(node.DirectoryObject is SugarEntry)))
                GetNodeEntry(node);

            if (null != this.m_engine)
                m_engine.ScanSugarEvent();
        }

        private FileSystemNode GetNodeByEntry(DirectoryNode parentNode, SugarEntry entry)
        {
            if (null == entry)
                return null;

            if (null == parentNode)
                parentNode = Tree.FindDirectory(null);

            // Depth-first search by exact URL text; the first match wins, and files are matched
            // through their SugarSyncFile Data.
            SugarEntry entry1 = GetNodeEntry(parentNode);
            if (entry1.Url.Equals(entry.Url))
                return parentNode;

            foreach (var v in parentNode.GetSubNodes())
            {
                entry1 = GetNodeEntry(v);
                if (null != entry1 && entry1.Url.Equals(entry.Url))
                    return v;

                if (!v.IsFile)
                {
                    FileSystemNode node = this.GetNodeByEntry(v as DirectoryNode, entry);
                    if (null != node)
                        return node;
                }
            }

            return null;
        }

        private void RefreshNodeEntry(FileSystemNode node)
        {
            if (null == node)
                return;

            SugarEntry entry = this.GetNodeEntry(node);
            if (null == entry)
                return;

            entry.RefreshChildren();
        }

        private void ScanCreate(SugarEntry entry, SugarEntry parentEntry)
        {
            if (null == entry || null == parentEntry)
                return;

            DirectoryNode node = this.GetNodeByEntry(null, parentEntry) as DirectoryNode;
            if (null == node)
                return;

            // A name already in the folder is skipped, so an item added by the first walk is not
            // created twice.
            if (null != node.GetSubNode(entry.Name))
                return;

            this.RefreshNodeEntry(node);

            // A file is added only when the server reports its content present; Info is fetched on
            // the first of these reads.
            if (entry.presentOnServer && entry.IsFile)
            {
                SugarSyncFile file = new SugarSyncFile(this, entry.Name, node.GetNodePath(this.PathSeparator), entry);
                FileNode node2 = new FileNode(node, file);
                node.AddSubNode(node2);
                EventQueue.RecordEventFileCreate(file);
            }

            if (!entry.IsFile)
            {
                // Only the new folder itself is added and its entry cached; unlike InitSugar, its
                // contents are not walked here.
                var node1 = new DirectoryNode(node, entry.Name);
                node1.DirectoryObject = entry;
                node.AddSubNode(node1);
                EventQueue.RecordEventDirCreate(node1.GetNodePath(this.PathSeparator));
            }
        }

        private void ScanModify(SugarEntry entry)
        {
            FileSystemNode node = this.GetNodeByEntry(null, entry);
            if (null == node)
                return;

            // Folders and files not present on the server are ignored; a file's Data is replaced
            // so later reads see the new entry's info.
            if (node.IsFile && entry.presentOnServer)
            {
                SugarSyncFile file = (node as FileNode).FileObject as SugarSyncFile;
                file.Data = entry;
                EventQueue.RecordEventFileModify(file);
            }
        }

        private void ScanDelete(SugarEntry entry, SugarEntry parentEntry)
        {
            DirectoryNode node = this.GetNodeByEntry(null, parentEntry) as DirectoryNode;
            if (null == node)
                return;

            FileSystemNode node2 = this.GetNodeByEntry(node, entry);
            if (null == node2)
                return;

            // Reloads the parent's cached child list so it no longer lists the deleted entry.
            this.RefreshNodeEntry(node2.Parent);

            // The path is read before the node is removed from the tree.
            string nodePath = node2.GetNodePath(this.PathSeparator);
            if (!node2.IsFile)
            {
                // A folder is removed as a whole subtree with a single DirDelete event.
                Tree.DeleteDirectory(node2 as DirectoryNode);
                EventQueue.RecordEventDirDelete(nodePath);
            }
            else if (this.IsThisTheFileTypeICare(node2.Name))
            {
                IFile file = this.TreeRemoveFile(nodePath);
                EventQueue.RecordEventFileDelete(file);
            }
        }

        #region InitFileTree

      
        public SugarEntry GetNodeEntry(DirectoryNode node)
        {
            // Monitor is re-entrant, so the recursive call for the parent on the same thread does
            // not deadlock.
            lock (Tree)
            {
                if (node == null)
                    node = Tree.FindDirectory(null);

                if (node.DirectoryObject != null)
                    return node.DirectoryObject as SugarEntry;

                if (null == node.Parent)
                {
                    // The root's name is split on '/' and each non-empty part is opened or created
                    // in turn; "/Sync/Photos" goes from magicBriefcase to Sync to Photos, creating
                    // any that are missing.
                    string[] array = node.Name.Split(this.PathSeparator);
                    SugarEntry entry = new SugarEntry(m_proxy.UserInfo.Element("magicBriefcase").Value, m_proxy.Api);

                    foreach (var v in array)
                        if (! string.IsNullOrEmpty(v))
                            entry = OpenOrInsert(entry, v);

                    node.DirectoryObject = entry;
                    
                    return entry;
                }
                else
                {
                    if (null == node.Parent.DirectoryObject)
                        GetNodeEntry(node.Parent);

                    node.DirectoryObject = OpenOrInsert(node.Parent.DirectoryObject as SugarEntry, node.Name);
                    return node.DirectoryObject as SugarEntry;
                }
            }
        }

        /// <summary>
        /// Copies the remote tree under entry into node, depth first, queuing a create event for
        /// each node it adds. Each child costs one blocking info request, made on the first read of
        /// Name.
        /// </summary>
        private void InitSugar(DirectoryNode node, SugarEntry entry)
        {
            if (null == entry || null == node || entry.IsFile)
                return;
            foreach (var v in entry.Children)
            {
                string name = v.Name;

                // Every file present on the server is added here, with no file-type filter.
                if (v.presentOnServer)
                {
                    SugarSyncFile file = new SugarSyncFile(this, name, node.GetNodePath(this.PathSeparator), v);
                    var node1 = new FileNode(node, file);

                    node.AddSubNode(node1);

                    EventQueue.RecordEventFileCreate(file);
                }

                if(!v.IsFile)
                {
                    var node1 = new DirectoryNode(node, name);
                    node.AddSubNode(node1);

                    node1.DirectoryObject = v;

                    EventQueue.RecordEventDirCreate(node1.GetNodePath(this.PathSeparator));

                    // The recursion reuses the entry just cached on the new node, so the child
                    // listing is fetched only for folders.
                    InitSugar(node1, node1.DirectoryObject as SugarEntry);

                }
            }

        }
        #endregion

        public XElement GetRootElement()
        {
            DirectoryNode root = Tree.FindDirectory(null);
            SugarEntry rootEntry = GetNodeEntry(root);

            // Fetches fresh info for the root folder instead of the entry's cached Info.
            return m_proxy.Api.GetFolderInfoSync(rootEntry.Url).Result;
        }

        private void InitFileTree()
        {
            try
            {
                DirectoryNode root = Tree.FindDirectory(null);
                root.DirectoryObject = GetNodeEntry(root);
                InitSugar(root, root.DirectoryObject as SugarEntry);

                // The engine is created after the first walk, so its events find the nodes built
                // above.
                m_engine = new SugarEventEngine(m_proxy.Api, this);
                m_engine.OnNewEvent += new SugarEventHandle(m_engine_OnNewEvent);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                throw;
            }
        }

        void m_engine_OnNewEvent(object o, EntryEventArgs args)
        {
            // Events missing either entry are dropped, including Modify events, which use only
            // Entry.
            if (args.Entry == null || args.ParentEntry == null)
                return;

            Log.ErrorFormat("new Event:{0},entry:{1},parent:{2}", args.Type,args.Entry.Name,args.ParentEntry.Name);

            // Event types other than these three are ignored.
            switch (args.Type)
            {
                case EntryEventType.Create:
                    this.ScanCreate(args.Entry, args.ParentEntry);
                    break;
                case EntryEventType.Delete:
                    this.ScanDelete(args.Entry, args.ParentEntry);
                    break;
                case EntryEventType.Modify:
                    this.ScanModify(args.Entry);
                    break;
            }
        }
    }
}
