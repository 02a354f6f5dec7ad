/*
 * Presents a Dropbox folder as a storage device whose local file tree is kept current by polling.
 * Connect logs in with the two token files, builds a tree rooted at Path and runs a first delta
 * poll inline. That poll and the later ones, fired by a timer every two minutes, apply delta pages
 * to the tree and queue file system events. Pulse, called by the host, hands the queued events to
 * FileEventHandler and then retries failed tasks. File and directory operations update the tree
 * first and then call the proxy.
 */
using System;
using System.Collections.Generic;
using ZalvaVia.Device;
using DropClient;
using Spring.Social.Dropbox.Api;
using ZalvaVia.File;
using System.Diagnostics;
using System.Threading;
using Ralbezo.DeviceUtility;

namespace TelteTo
{
    public class DropboxDrive :CommonDevice
    {
        ZalvaVia.File.FileTree m_tree;
        DropboxProxy m_proxy;
        /// <summary>
        /// Handler that Pulse invokes for each queued event; it is set from outside through
        /// FileEventHandler.
        /// </summary>
        ZalvaVia.File.FileSystemEvent m_eventReporter;
        DropboxAuthorizeTokenFile m_appToken;
        DropboxAuthorizeTokenFile m_userToken;
        /// <summary>
        /// Filled by the poll, which may run on the timer thread, and drained by Pulse.
        /// </summary>
        FileSystemEventQueue m_eventBuf;
        /// <summary>
        /// Created disarmed in InitializeTimer; the next poll is scheduled only by StartTimer at
        /// the end of each synchronization.
        /// </summary>
        Timer m_syncTimer;
        static readonly TimeSpan sNextTriger = TimeSpan.FromMinutes(2);
        TimeSpan m_syncInterval = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Delta cursor. It is null until the first page arrives, and each page's cursor replaces
        /// it so the next poll continues from there. Connect resets it when it builds a new tree.
        /// </summary>
        string m_deltaString;
        /// <summary>
        /// Created once in the constructor. After CancelAllFileSystemOperation it stays cancelled,
        /// because a CancellationTokenSource cannot be reset.
        /// </summary>
        System.Threading.CancellationTokenSource m_canceller;
        
        public override void CancelAllFileSystemOperation()
        {
            m_canceller.Cancel();
        }
        /// <summary>
        /// Returns the same source that CancelAllFileSystemOperation cancels; it is null after
        /// Dispose.
        /// </summary>
        public override object CancellerObject
        {
            get { return m_canceller; }
        }

        #region timer handler
        protected void InitializeTimer()
        {
            // A due time of -1 ms is Timeout.Infinite, so the callback does not run until
            // StartTimer sets a real due time.
            m_syncTimer = new Timer(TriggerFileTreeSynchronization, null, TimeSpan.FromMilliseconds(-1),
                m_syncInterval);
        }
        protected void StopTimer()
        {
            // Called first in each poll so that a slow synchronization is not re-entered by the
            // next tick.
            m_syncTimer.Change(TimeSpan.FromMilliseconds(-1), m_syncInterval);
        }
        protected void StartTimer(TimeSpan nextTriger)
        {
            // Reads the field once because Dispose can set it to null from another thread. If the
            // timer is disposed in between, Change throws ObjectDisposedException, which is
            // ignored.
            var timer = m_syncTimer;
            if (null == timer)
                return;
            try
            {
                timer.Change(nextTriger, nextTriger);
            }
            catch (ObjectDisposedException)
            {
            }
        }
        #endregion
        /// <summary>
        /// Throws if either token file lacks a token. The timer is created disarmed, so no polling
        /// happens until Connect.
        /// </summary>
        internal DropboxDrive(string id, string name, string path, string desc,
            string[] exts, bool bIgnore, bool bTopDirOnly, bool bCanWrite, bool bSyncDelete, string appTokenFile, string userTokenFile)
            : base(id, name, path, desc, exts, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete, appTokenFile, userTokenFile)
        {
            //event
            m_eventBuf = new FileSystemEventQueue();


            //check token files
            m_appToken = new DropboxAuthorizeTokenFile(appTokenFile);
            m_canceller = new CancellationTokenSource();
            if (!m_appToken.HasToken)
                throw new Exception("unable to load application token file");
            m_userToken = new DropboxAuthorizeTokenFile(userTokenFile);
            if (!m_userToken.HasToken)
                throw new Exception("unable to load user token file");
            
            InitializeTimer();
        }


        #region implement IStorageDevice

        protected override ZalvaVia.File.FileTree Tree
        {
            get { return m_tree; }
        }
        public override char PathSeparator
        {
            get { return DropboxProxy.PathSeperator; }
        }

        protected override bool SubCanWrite
        {
            get { return true; }
        }
        public override bool CanRead
        {
            get { return true; }
        }
        /// <summary>
        /// Capacity and free space are reported as near-maximal constants rather than queried from
        /// the account.
        /// </summary>
        public override long Capability
        {
            get { return Int64.MaxValue; }
        }
        public override long AvailableSpace
        {
            get { return Int64.MaxValue - 1; }
        }
        /// <summary>
        /// True only while a proxy exists and reports itself authorized; Disconnect makes it false.
        /// </summary>
        public override bool IsConnected
        {
            get { return null != m_proxy && m_proxy.IsAuthorized; }
        }
        public override bool CanRiseEnvent { get { return true; } }
        public override FileSystemEvent FileEventHandler
        {
            get { return m_eventReporter; }
            set { m_eventReporter = value; }
        }
        #endregion
        /// <summary>
        /// The same reference as m_proxy; the poll uses it to fetch follow-up pages.
        /// </summary>
        internal DropboxProxy Proxy { get { return m_proxy; } }
        /// <summary>
        /// Runs both on the timer's callback thread and inline from Connect. Pages are fetched from
        /// the stored cursor until one reports HasMore as false. Every exception is swallowed,
        /// including the null reference raised when m_proxy is null before Connect or after
        /// Disconnect. The timer is re-armed for two minutes in every case.
        /// </summary>
        protected void TriggerFileTreeSynchronization(object obj)
        {
            StopTimer();
            try
            {
                // A null cursor, as left by Connect, asks for every entry from the beginning; a
                // null page means nothing is applied.
                DeltaPage deltaPage = m_proxy.CheckModifiedEntries(m_deltaString);
                if (null != deltaPage)
                {
                   do
                   {
                        // A reset page means the tree has to be rebuilt from this page onward, so
                        // every node is dropped first.
                        if (deltaPage.Reset)
                            TreeClear();

                        // The cursor is stored before this page's entries are applied.
                        m_deltaString = deltaPage.Cursor;

                        foreach (DeltaEntry entry in deltaPage.Entries)
                        {
                            if (null == entry)
                                continue;
                            // origionPath comes from the entry's path and newPath, below, from its
                            // metadata path. The branches compare the two case-insensitively to
                            // tell an in-place create or update from a change of path.
                            string origionPath = GetRelatedPath(entry.Path);
                            // Null metadata marks a deleted path. The tree reports what kind of
                            // node is there, and the matching removal and event follow; a path the
                            // tree does not know changes nothing.
                            if (null == entry.Metadata)
                            {
                                if (!String.IsNullOrEmpty(origionPath))
                                {
                                    var remove = TreeGetNodeType(origionPath);
                                    if (NodeType.Directory == remove)
                                    {
                                        TreeRemovePath(origionPath);
                                        m_eventBuf.RecordEventDirDelete(origionPath);
                                    }
                                    else if (NodeType.File == remove)
                                    {
                                        var file = TreeRemoveFile(origionPath);
                                        if (null != file)
                                            m_eventBuf.RecordEventFileDelete(file);
                                    }
                                }
                            }
                            else
                            {
                                string newPath = GetRelatedPath(entry.Metadata.Path);
                                if (!String.IsNullOrEmpty(newPath))
                                {
                                    // For a directory, a deleted one is removed with its subtree,
                                    // a same-path one is created or refreshed with new metadata,
                                    // and a different path removes the old node and creates the
                                    // new one.
                                    if (entry.Metadata.IsDirectory)
                                    {
                                        if (entry.Metadata.IsDeleted)
                                        {
                                            TreeRemovePath(newPath);
                                            m_eventBuf.RecordEventDirDelete(newPath);
                                        }
                                        else if(newPath.Equals(origionPath, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            //“new/update” entry
                                            var node = TreeCreateDirectory(newPath);
                                            if (null != node)
                                                node.DirectoryObject = entry.Metadata;
                                        }
                                        else
                                        {
                                            // Example: if origionPath named an existing directory,
                                            // eventType goes from Modify to Move and a directory
                                            // move event is queued. If it named a file or nothing,
                                            // eventType ends as Create and no event is queued for
                                            // the new directory.
                                            var eventType = default(FileSystemEventType);
                                            NodeType existOriginNode = TreeGetNodeType(origionPath);
                                            // The old path is removed whatever its node type,
                                            // after that type has been noted.
                                            TreeRemovePath(origionPath);
                                            eventType = existOriginNode == NodeType.Directory ? FileSystemEventType.Modify : default(FileSystemEventType);
                                           
                                            

                                            var dir = TreeCreateDirectory(newPath);
                                            if (null != dir)
                                                dir.DirectoryObject = entry.Metadata;
                                            
                                            if (FileSystemEventType.Modify == eventType)
                                                eventType = FileSystemEventType.Move;
                                            else
                                                eventType = FileSystemEventType.Create;
                                            if(FileSystemEventType.Modify == eventType 
                                                || FileSystemEventType.Move == eventType)
                                                   m_eventBuf.RecordEventDirMove(origionPath, newPath);

                                        }
                                    }
                                    else
                                    {

                                        // The file is looked up under origionPath for all three
                                        // branches below.
                                        var file = TreeFindFile(origionPath);
                                        if (entry.Metadata.IsDeleted)
                                        {
                                            // A deleted file that is not in the tree, such as one
                                            // the extension filter kept out, produces no event.
                                            if (null != file)
                                            {
                                                TreeRemoveFile(file);
                                                m_eventBuf.RecordEventFileDelete(file);
                                            }
                                        }
                                        else if (newPath.Equals(origionPath, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            //“new/update” entry
                                            if (IsThisTheFileTypeICare(newPath))
                                            {
                                                // Files whose extension the filter rejects are
                                                // neither created nor updated in this branch.
                                                if (null == file)
                                                {
                                                    var newOne = new DropboxFile(this, entry.Metadata);
                                                    file = TreeCreateFile(newOne);
                                                    m_eventBuf.RecordEventFileCreate(file);
                                                }
                                                else
                                                {
                                                    // Only DropboxFile nodes get the new metadata and a
                                                    // modify event; other node types are left as they
                                                    // are.
                                                    DropboxFile dropFile = file as DropboxFile;
                                                    if (null != dropFile)
                                                    {
                                                        dropFile.FileEntry = entry.Metadata;
                                                        m_eventBuf.RecordEventFileModify(file);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A path change is applied as a delete of the old node
                                            // followed by a create or modify at the new path, so
                                            // listeners see two file events rather than a move.
                                            if (null != file)
                                            {
                                                file = TreeRemoveFile(file);
                                                m_eventBuf.RecordEventFileDelete(file);
                                            }

                                            // An existing node at the new path is updated rather
                                            // than duplicated.
                                            file = TreeFindFile(newPath);
                                            if (null == file)
                                            {
                                                var newOne = new DropboxFile(this, entry.Metadata);
                                                file = TreeCreateFile(newOne);
                                                if(null != file)
                                                    m_eventBuf.RecordEventFileCreate(file);
                                            }
                                            else
                                            {
                                                DropboxFile dropFile = file as DropboxFile;
                                                if (null != dropFile)
                                                {
                                                    dropFile.FileEntry = entry.Metadata;
                                                    m_eventBuf.RecordEventFileModify(file);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        
                        // The next page is requested with the cursor just stored, and the loop
                        // continues until a page reports no more entries.
                        if (!deltaPage.HasMore)
                            break;
                        deltaPage = Proxy.CheckModifiedEntries(m_deltaString);
                   } while (true);

                 }
            }
            catch (Exception)
            {
            }
            // Re-armed even after a failure, so polling continues every two minutes.
            StartTimer(sNextTriger);
        }
        /// <summary>
        /// should run in main thread
        /// </summary>
        /// <returns></returns>
        public override void Pulse()
        {
            // Without a handler the events stay queued and RetryFailedTasks is not reached.
            if (null == FileEventHandler)
                return;
            // Counts every entry enumerated, null ones included; Clear receives that count after
            // the loop.
            int count = 0;
            foreach (FileSystemEventArg args in m_eventBuf.Events)
            {
                ++count;
                if (null != args)
                {
                    // A failing handler is logged with Debug.Print and does not stop delivery of
                    // the remaining events.
                    try
                    {
                        FileEventHandler(this, args);
                    }
                    catch (Exception except)
                    {
                        Debug.Print("Dropbox file event handler exception, event = {0} {1}, " +
                            "report reason: {2}", args.EventType, args.ItemType, except.Message);
                    }
                }
            }
            m_eventBuf.Clear(count);

            RetryFailedTasks();
        }

        /// <summary>
        /// if file exists, then you can call GetFile to obtain it; if file doesn't exists,
        /// then call CreateFile to create a new instance that you can call MakeTransition to write.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool HasFile(String path)
        {
            return TreeHasFile(path);
        }
        public override ZalvaVia.File.IFile GetFile(string path)
        {
            var file =  TreeFindFile(path);
            return file;
        }

        public override void DeleteFile(ZalvaVia.File.IFile file)
        {
            DeleteFile(file.RelativePathWithName);
        }
        public override void DeleteFile(string path)
        {
            // With SyncDelete off, deleting does nothing: neither the tree nor the remote file
            // changes.
            if (SyncDelete)
            {
                // The node leaves the tree before the remote delete is started asynchronously with
                // null for both trailing arguments; nothing here observes the outcome of that
                // delete.
                ZalvaVia.File.IFile file = TreeRemoveFile(path);
                if (null == file)
                    return;
                m_proxy.DeleteFileAsync(((DropboxFile)file).FullName, null, null);
            }
        }
        public override ZalvaVia.File.IFile CreateFile(string path)
        {
            // Returns the existing node for a path already in the tree instead of creating a
            // second one.
            ZalvaVia.File.IFile found = TreeFindFile(path);
            if (null != found)
                return found;
            //create new file
            ZalvaVia.File.IFile newFile = TreeCreateFile(path);
            return newFile;
        }
        /// <summary>
        /// An authorized proxy makes this a no-op. A missing token drops the proxy, while a failed
        /// login keeps the unauthorized proxy for the next attempt. On success a new tree rooted at
        /// Path replaces the old one, the cursor is cleared, and the first poll runs on the calling
        /// thread, which also arms the timer at its end.
        /// </summary>
        public override bool Connect()
        {
            if (null == m_proxy)
                m_proxy = new DropboxProxy();
            else if (m_proxy.IsAuthorized)
                return true;
            //check & load authorize token
            if ( !m_appToken.HasToken || !m_userToken.HasToken)
            {
                m_proxy = null;
                return false;
            }
            if (!m_proxy.LoginDropboxQuietly(m_appToken.TokenValue, m_appToken.TokenSecret,
                m_userToken.TokenValue, m_userToken.TokenSecret))
            {
                return false;
            }
            //check dir
            m_tree = TreeCreate(Path);
            m_tree.PathSeparator = PathSeparator;
            m_deltaString = null;

            TriggerFileTreeSynchronization(null);
            return true;
        }
        public override void Disconnect()
        {
            // Only the proxy is dropped. The tree and the timer remain, and later ticks fail
            // inside the swallowed exception handler until Connect runs again.
            m_proxy = null;
        }
        
        public override ZalvaVia.File.IFile MoveFile(string orgPath, string destPath)
        {
            // The node is removed before the remote move, so a failed move, which gives a null
            // entry, returns null and leaves the file out of the tree.
            TreeRemoveFile(orgPath);
            var fileEntry = m_proxy.Move(GetRemotePath(orgPath), GetRemotePath(destPath));
            if (null == fileEntry)
                return null;
            var newInstance = new DropboxFile(this, fileEntry);
            return TreeCreateFile(newInstance);
        }
        private string GetRemotePath(string relativePath)
        {
            // Example with '/' as separator: Path "/Photos/" and "a/b.jpg" give "Photos/a/b.jpg";
            // an empty Path leaves the relative path unchanged.
            if (String.IsNullOrEmpty(Path))
                return relativePath;
            return Path.Trim(PathSeparator) + PathSeparator + relativePath;
        }
        public override void MoveDirectory(string orgPath, string destPath)
        {
            // Only the destination directory node is re-created; the files that were under orgPath
            // are removed from the tree and not added back here.
            TreeRemovePath(orgPath);
            var dir = m_proxy.Move(GetRemotePath(orgPath), GetRemotePath(destPath));
            if (null == dir)
                return;
            TreeCreateDirectory(destPath);
        }
        public override void DeleteDirectory(string path)
        {
            if (SyncDelete)
            {
                TreeRemovePath(path);
                // Unlike GetRemotePath, Path is not trimmed here. With '/' as separator, Path
                // "Docs" and "old" give "Docs/old", and an empty Path gives "/old".
                m_proxy.DeleteDirectory(Path + PathSeparator + path);
            }
        }
        protected override string GetFileName(string path)
        {
            if (String.IsNullOrEmpty(path))
                return String.Empty;
            // Example with '/': "/a/b/c.txt" trims to "a/b/c.txt" and yields "c.txt"; a name with
            // no separator is returned whole.
            path = path.Trim(PathSeparator);
                int last = path.LastIndexOf(PathSeparator);
                if (last < 0)
                    return path;
                //get file relative path
                return path.Substring(last + 1);
        }
        protected override string GetDirectoryName(string path)
        {
            if (String.IsNullOrEmpty(path))
                return String.Empty;
            path = path.Trim(PathSeparator);
            // Example: "a/b/c.txt" yields "a/b", and a top-level name yields an empty string.
            int last = path.LastIndexOf(PathSeparator);
            if (last < 0)
                return String.Empty;
            return path.Substring(0, last);
        }
        protected override ZalvaVia.File.IFile CreateFileObject(string filename, string filePath)
        {
            if (String.IsNullOrEmpty(filename))
                return null;
            if (!String.IsNullOrEmpty(filePath))
                filePath = filePath.Trim(PathSeparator);
            // Example: Path "Docs", filePath "/x/" and filename "f.txt" give "Docs/x/f.txt"; Path
            // itself is used untrimmed.
            string fullpath = null;
            //full path as dropbox defined
            if (String.IsNullOrEmpty(Path))
            {
                fullpath = String.IsNullOrEmpty(filePath) ? filename : (filePath + PathSeparator + filename);
            }
            else
            {
                fullpath = String.IsNullOrEmpty(filePath) ? 
                    (Path + PathSeparator + filename) : (Path + PathSeparator + filePath + PathSeparator + filename);
            }
            // Existing remote files get a node built from their metadata; a null result falls
            // through to a node built from the name and folder alone.
            var entry = m_proxy.GetFileInfo(fullpath, null);
            if (null != entry)
                return new DropboxFile(this, entry);
           //file may not be exist yet
            return new DropboxFile(this, filename, filePath);
        }
        /// <summary>
        /// With no extension list configured, every path with an extension passes. With a list,
        /// Ignore false keeps only the listed extensions and Ignore true keeps all the others. A
        /// path without an extension is always rejected.
        /// </summary>
        protected bool IsThisTheFileTypeICare(string uri)
        {
            if (String.IsNullOrEmpty(uri))
                return false;
            // Example: "a/Photo.JPG" gives "JPG", which matches a listed "jpg" because the
            // comparison ignores case; ".hidden" and "name." are rejected because the dot must be
            // neither the first nor the last character.
            int last = uri.LastIndexOf('.');
            if (last <= 0 || last >= uri.Length - 1)
                return false;
            string ext = uri.Substring(last + 1);
            if (String.IsNullOrEmpty(ext))
                return false;
            if (null != Extensions)
            {
                foreach (string item in Extensions)
                {
                    if (String.IsNullOrEmpty(item))
                        continue;
                    if (item.Equals(ext, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return !IgnoreExtension;
                    }
                }
                return IgnoreExtension;
            }
            
            return true;
        }
        /// <summary>
        /// Breadth-first listing. The root folder's metadata seeds the queue, each directory child
        /// is fetched again to obtain its contents, and files that pass the extension filter are
        /// queued as they are. Every dequeued item becomes a directory node or a file node. Any
        /// exception returns false and leaves whatever nodes were already added.
        /// </summary>
        protected bool InitialTree()
        {
           if(null == m_proxy || !m_proxy.IsAuthorized)
                return false;
            try
            {
                Entry dir = m_proxy.GetDirectoryInfo(Path, null);
                Queue<Entry> folders = new Queue<Entry>();
                if (null == dir)
                    return false;


                folders.Enqueue(dir);
                Entry current = null;
                while (folders.Count > 0)
                {
                    current = folders.Dequeue();

                    // A null queued by a child directory lookup is skipped here.
                    if (null == current)
                        continue;
                     if (null != current.Contents)
                     {
                         foreach (Entry entry in current.Contents)
                         {
                             if (null == entry)
                                 continue;
                             if (entry.IsDirectory)
                             {
                                 folders.Enqueue(m_proxy.GetDirectoryInfo(entry.Path, null));
                             }
                             else if (IsThisTheFileTypeICare(entry.Path))
                             {
                                 folders.Enqueue(entry);
                             }
                         }
                     }
                     if (current.IsDirectory)
                     {
                         var ifs = TreeCreateDirectory(current.Path);
                            ifs.DirectoryObject = current;
                            
                     }
                     else
                     {
                        TreeCreateFile(current.Path);
                    }
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the timer and the canceller, then clears every other reference, so
        /// CancellerObject and Proxy return null afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_syncTimer != null)
                {
                    m_syncTimer.Dispose();
                }
                m_syncTimer = null;
                if (null != m_canceller)
                    m_canceller.Dispose();
                m_canceller = null;

                m_tree = null;
                m_proxy = null;
                m_eventReporter = null;
                m_appToken = null;
                m_userToken = null;
                m_eventBuf = null;
                m_syncTimer = null;
                m_deltaString = null;
            }
            base.Dispose(disposing);
        }
    }
}
