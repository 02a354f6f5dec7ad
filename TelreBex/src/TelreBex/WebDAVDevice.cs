/*
 * Exposes a WebDAV server as a storage device whose files are mirrored in the base class's Tree.
 * Connect loads credentials through DeviceConfigContract, sets Entry.RootPath, and walks the
 * server from the device path to fill the tree. It then creates a WebDAVEventEngine, whose Create,
 * Delete and Modify events the Scan methods turn into tree changes plus queued events. Each node
 * carries its Entry, directories in DirectoryObject and files in WebDAVFile.Data, and GetNodeEntry
 * resolves or fetches these, creating missing remote directories on the way. Pulse drives the
 * polling and hands queued events to FileEventHandler.
 */
using System;
using System.Linq;
using System.Reflection;
using Ralbezo.DeviceUtility;
using ZalvaVia.Device;
using ZalvaVia.File;
using Common.Logging;
using System.Xml.Linq;
using System.Threading;
using TelreBex.Engine;
using TelneTo;

namespace TelreBex
{
    public class WebDAVDevice : CommonDevice
    {
        CancellationToken Token
        {
            get
            {
                // Assumes CancellerObject is a CancellationTokenSource; remote deletes wait on
                // this token.
                return (CancellerObject as CancellationTokenSource).Token;
            }
        }
        /// <summary>
        /// Created by Connect; Pulse calls it on every tick.
        /// </summary>
        WebDAVEventEngine m_engine = null;

        private string GetEntryRelativePath(Entry entry)
        {
            if (entry == null) {
                return null; 
            }
            // Entry paths start at the server root, tree paths at the device path.
            var root = Path.Trim(PathSeparator);
            // For device Path "/photos", the entry path "photos/trip/a.jpg" becomes "trip/a.jpg";
            // an entry outside that prefix, or any entry when the root is empty, keeps its path
            // unchanged.
            if (root.Length > 0 && entry.RelativePath.StartsWith(root + PathSeparator))
            {
                return entry.RelativePath.Substring(root.Length + 1);
            }
            return entry.RelativePath; 
        }
        private void ScanDelete(Entry entry)
        {
            if (entry == null)
            {
                return;
            }

            // Paths not present in the tree are ignored, so a delete reported for a file the
            // extension filter skipped records nothing.
            var path = GetEntryRelativePath(entry);
            var node = this.Tree.FindNode(path);
            //if node is not exsits then return
            if (node == null)
            {
                return;
            }

            // The node type in the tree, not the remote entry, decides which delete call and which
            // event are used.
            if (node.IsFile)
            {
                this.Tree.DeleteFile(path);
                this.EventQueue.RecordEventFileDelete(path);
            }
            else
            {
                this.Tree.DeleteDirectory(path);
                this.EventQueue.RecordEventDirDelete(path);
            }
        }
        private void ScanModify(Entry entry)
        {
            if (entry == null)
            {
                return;
            }

            var path = GetEntryRelativePath(entry);
            var node = this.Tree.FindNode(path);
            if (node == null)
            {
                return;
            }

            if (node.IsFile)
            {
                // The file object is re-queued as a modify event carrying the fresh entry.
                var file = (node as FileNode).FileObject as WebDAV.WebDAVFile;
                file.Data = entry;
                this.EventQueue.RecordEventFileModify(file);
            }
            else
            {
                (node as DirectoryNode).DirectoryObject = entry;
                // Directories queue a modify whose old and new paths are the same, since no rename
                // is detected.
                this.EventQueue.RecordEventDirModify(path, path);
            }
        }
        private void ScanCreate(Entry entry)
        {
            if (entry == null)
            {
                return;
            }

            var path = GetEntryRelativePath(entry);
            // Known paths are skipped, so a create for a node that ScanAll or an earlier event
            // already added records nothing.
            if (this.Tree.FindNode(path) != null)
            {
                return;
            }
            // Files are added only when IsThisTheFileTypeICare accepts the path; directories are
            // added whatever their name.
            if (entry.IsFile && IsThisTheFileTypeICare(path))
            {
                var newFile = (this.TreeCreateFile(path) as WebDAV.WebDAVFile);
                newFile.Data = entry;
                this.EventQueue.RecordEventFileCreate(newFile);
            }
            if (!entry.IsFile)
            {
                this.TreeCreateDirectory(path);
                this.EventQueue.RecordEventDirCreate(path);
            }
            
        }
        private Entry GetRootEntry()
        {
            try
            {
                // Depth 0 lists only the server root itself; its first element becomes the entry.
                var response = Client.ListSync(string.Empty, 0).Result;
                foreach (var item in response.Elements())
                {
                    return new Entry(item, Client);
                }
                // An empty listing throws here and is caught below, so every failure, including a
                // failed request, yields null.
                throw new ArgumentNullException("GetRootEntry null!");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Matches a child by its full server-relative Path, not by its Name; if none matches, the
        /// directory is created on the server and a path-only Entry is returned, which loads its
        /// element on first use.
        /// </summary>
        public Entry OpenOrInsert(Entry parentEntry, string name)
        {
            if (parentEntry == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            
            //if the entry is found from the parent entryies return the entry
            foreach (var item in parentEntry.Children)
            {
                Log.ErrorFormat("OpenOrInsert {0}:{1}",item.Path, name);
                if (item.Path.Equals(name))
                {
                    return item;
                }
            }
            //if not found create the entry for the current device config sesstion

            Proxy.Client.CreateDirSync(name).Wait();

            return new Entry(name, Proxy.Client);

        }

        private WebDAVClient Client
        {
            get { return Proxy.Client; }
        }
        /// <summary>
        /// get the target entr
        /// </summary>
        public Entry GetNodeEntry(string path)
        {
            // Only directories resolve here; a file path or an unknown path returns null.
            var node = this.Tree.FindDirectory(path);
            if (node != null)
            {
                return GetNodeEntry(node);
            }
            return null;
        }

        /// <summary>
        /// Get the corresponding Entry object for a Node.
        /// If the Node is null, get the Entry for the root Node.
        /// </summary>
        private Entry GetNodeEntry(FileSystemNode node)
        {
            if (node == null)
            {
                // A null node stands for the tree root.
                return GetNodeEntry(Tree.FindDirectory(null));
            }
            if (node.IsFile)
            {
                var fileObj = (node as FileNode).FileObject as WebDAV.WebDAVFile;
                if (fileObj == null)
                {
                    return null;
                }
                // A file's entry is whatever ScanCreate or ScanModify last attached to its
                // WebDAVFile.
                return fileObj.Data;
            }
            return GetNodeEntry(node as DirectoryNode);
        }
      
        /// <summary>
        /// Get the corresponding Entry object for a DirectoryNode.
        /// </summary>
        public Entry GetNodeEntry(DirectoryNode node)
        {
            // Holds the tree lock while entries are resolved and attached; the recursive call for
            // the parent re-enters it, which Monitor allows on the same thread.
            lock (this.Tree)
            {
                if (node == null)
                {
                    node = this.Tree.FindDirectory(null);
                }
                //if this is not a local create , return self entry
                if (node.DirectoryObject != null)
                {
                    // An attached entry is reused without contacting the server.
                    return node.DirectoryObject as Entry;
                }

                //if this node is root return root entry
                if (node.Parent == null)
                {
                    //get entry and make directorys which not concerned
                    var names = node.Name.Split(PathSeparator);
                    var tmpEntry = GetRootEntry();
                    var tmp = string.Empty;
                    // Walks the root node's Name one segment at a time from the server root: for
                    // "/photos/trip" it opens or creates "photos" and then "photos/trip".
                    foreach (var name in names)
                    {
                        if (!string.IsNullOrEmpty(name))
                        {
                            tmp += name;
                            tmp += PathSeparator;
                            tmpEntry = OpenOrInsert(tmpEntry, tmp.Trim(PathSeparator));
                        }
                    }
                    node.DirectoryObject = tmpEntry;
                    return node.DirectoryObject as Entry;
                }

                //if parent entry is null get parent entry 
                if (node.Parent.DirectoryObject == null)
                {
                    // Resolving the parent attaches its DirectoryObject, so missing ancestors are
                    // filled from the root down.
                    GetNodeEntry(node.Parent);
                }
                //if parent is not null and self's directory object is null, self is a directory create by remote
                //request the entry by parent's entry then add the create directory entry to self
                node.DirectoryObject = OpenOrInsert((node.Parent.DirectoryObject as Entry), GetEntryPath(node));
                return node.DirectoryObject as Entry;
            }

        }

        private string GetEntryPath(FileSystemNode node)
        {
            if (node == null)
            {
                return null;
            }
            // Device Path, a separator, then the node's path within the tree.
            return Path + PathSeparator + node.GetNodePath(this.PathSeparator);
        }
        
        public WebDAVDevice(string id, string name, string path, string desc, string[] ext, bool bIgnore, bool bTopDirOnly, bool bCanWrite, bool bSyncDelete, string appTokenFilePath, string userTokenFilePath, string authorizeFilePath)
            : base(id, name, path, desc, ext, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete, appTokenFilePath, userTokenFilePath)
		{
            AuthorizeFilePath = authorizeFilePath;
            // A null Proxy keeps IsConnected false until Connect succeeds.
            Proxy = null;
        }

        private string AuthorizeFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 查询设备是否已经连接上
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                return Proxy != null && Proxy.IsAuthorize;
            }
        }

        /// <summary>
        /// 从存储设备中删除文件
        /// </summary>
        public override void DeleteFile(string path)
        {
            var node = this.Tree.FindNode(path) as FileNode;
            if (node != null)
            {
                var entry = GetNodeEntry(node);
                if (entry != null)
                {
                    // Waits for the remote delete before touching the tree; if the request fails
                    // or the token is cancelled, Wait throws and the tree keeps the node.
                    Proxy.Client.DeleteSync(entry.Path).Wait(Token);
                    this.Tree.DeleteFile(node);
                }
            }

        }

        /// <summary>
        /// 查询设备本地路径分隔符
        /// </summary>
        public override char PathSeparator
        {
            get { return '/'; }
        }

        public DeviceConfigContract Proxy { get; set; }

        /// <summary>
        /// Order matters here: credentials, then RootPath, then the tree scan, then the engine
        /// snapshot and its handler.
        /// </summary>
        public override bool Connect()
        {
            try
            {
                // Loads the credential file; without a token Proxy.Client is null, the next line
                // throws, and the catch below disconnects and returns false.
                Proxy = new DeviceConfigContract(AuthorizeFilePath);

                // Must be set before any Entry decodes its Path, which ScanAll does next.
                Entry.RootPath = new Uri(Proxy.Client.Server);
                // Fills the tree before the engine takes its first snapshot, so that snapshot
                // matches what the tree now holds.
                ScanAll(this.Tree.FindDirectory(null));

                m_engine = new WebDAVEventEngine(Proxy.Client, this);

                // ScanEvent raises these events synchronously, so this handler runs on whichever
                // thread calls Pulse.
                m_engine.OnNewEvent += (object o, EntryEventArgs args) =>
                {
                    if (args.Entry == null || args.ParentEntry == null)
                    {
                        return;
                    }
                    Log.ErrorFormat("new Event:{0},entry:{1},parent:{2}",
                        args.Type,
                        args.Entry.Name,
                        args.ParentEntry.Name);

                    switch (args.Type)
                    {
                        case EntryEventType.Create:
                            {
                                ScanCreate(args.Entry);
                                break;
                            }
                        case EntryEventType.Delete:
                            {
                                ScanDelete(args.Entry);
                                break;
                            }
                        case EntryEventType.Modify:
                            {
                                ScanModify(args.Entry);
                                break;
                            }
                    }
                };

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                Disconnect();
                return false;
            }
        }

        /// <summary>
        /// Depth-first fill of the tree from the server, starting at a directory node whose entry
        /// is known or can be resolved.
        /// </summary>
        void ScanAll(DirectoryNode parentNode)
        {
            if (parentNode == null)
            {
                return;
            }

            // Uses the entry already attached to the node, or resolves it as GetNodeEntry does for
            // the root.
            var entry = GetNodeEntry(parentNode);

            foreach (var item in entry.Children)
            {
                Log.ErrorFormat("ScanAll path:{0},isFile:{1},name:{2}", item.Path, item.IsFile, item.Name);
                if (item.IsFile)
                {
                    // Files go through ScanCreate, which applies the extension filter and queues a
                    // create event for each file it adds.
                    ScanCreate(item);
                }
                else
                {
                    // Directories are added without queued events, and their entry is attached so
                    // GetNodeEntry does not look them up again.
                    var dirnode = new DirectoryNode(parentNode, item.Name);
                    parentNode.AddSubNode(dirnode);
                    dirnode.DirectoryObject = item;

                    ScanAll(dirnode);
                }
            }
        }

        /// <summary>
        /// 从设备断开连接
        /// </summary>
        public override void Disconnect()
        {
            // Clearing Proxy makes IsConnected false; the engine stays until the next Connect
            // replaces it.
            Proxy = null;
            if (this.Tree != null)
            {
                this.Tree.Clear();
            }
        }

        /// <summary>
        /// 从存储设备中删除目录。和DeleteFile方法不同，此方法删除目录时不会考虑文件扩展名，目录下所有文件和子目录都将被删除
        /// </summary>
        /// <param name="path">被删除的目录路径</param>
        public override void DeleteDirectory(string path)
        {
            var node = this.Tree.FindDirectory(path);
            if (node != null)
            {
                var entry = GetNodeEntry(node);
                // The remote delete comes first; the tree node is removed only after Wait returns.
                Proxy.Client.DeleteSync(entry.Path).Wait(Token);
                this.Tree.DeleteDirectory(node);
            }
        }

        /// <summary>
        /// 构造可用于监视文件系统的对象，该对象为IFile类型。
        /// </summary>
        protected override IFile CreateFileObject(string filename, string filePath)
        {
            return new WebDAV.WebDAVFile(this, filename, filePath);
        }

        /// <summary>
        /// 从路径中获得文件名部分
        /// </summary>
        protected override string GetFileName(string path)
        {
            try
            {
                // Surrounding separators are trimmed first, so "a/b/c.txt/" gives "c.txt", and a
                // path without separators is returned whole.
                var tmp = path.Trim(this.PathSeparator);

                if (tmp.Contains(this.PathSeparator))
                {
                    tmp = tmp.Substring(tmp.LastIndexOf(this.PathSeparator) + 1);
                }
                return tmp;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Errors such as a null path are logged and rethrown.
                throw;
            }
        }

        /// <summary>
        /// 从路径中获得目录部分
        /// </summary>
        protected override string GetDirectoryName(string path)
        {
            try
            {
                var tmp = path.Trim(this.PathSeparator);
                if (tmp.Contains(this.PathSeparator))
                {
                    // "/a/b/c.txt" gives "a/b"; a single segment gives an empty string.
                    return tmp.Substring(0, tmp.LastIndexOf(PathSeparator));
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 获取设备事件
        /// </summary>
        public override void Pulse()
        {
            try
            {
                if (this.FileEventHandler == null)
                {
                    // Without a handler nothing is scanned; the old snapshot stays, so changes are
                    // reported once a handler is attached.
                    return;
                }
                // Raises engine events synchronously, and the Scan methods they reach add to
                // EventQueue before it is read below.
                m_engine.ScanEvent();
                foreach (var item in this.EventQueue.Events)
                {
                    if (item != null)
                    {
                        try
                        {
                            // A failing handler is logged for that event alone, so the remaining
                            // events are still delivered.
                            this.FileEventHandler(this, item);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }
                }
                // Clears exactly as many events as there are after dispatch.
                this.EventQueue.Clear(this.EventQueue.Events.Count());

                this.RetryFailedTasks();
            }
            catch (Exception ex)
            {
                // Any exception outside the per-event handlers is logged and rethrown to the
                // caller.
                Log.Error(ex);
                throw;
            }
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }

}
