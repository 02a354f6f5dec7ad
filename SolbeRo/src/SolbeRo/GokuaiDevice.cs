/*
 * Keeps a local tree of a remote drive in step with the server for the sync engine. Connect logs
 * in through DeviceConfigContract, and InitFileTree walks the remote root, filling the tree and
 * queuing create events. Each Pulse asks the server for changes with ScanGokuai and turns them
 * into tree edits and queued events. It then hands every queued event to FileEventHandler, clears
 * them and retries failed tasks. GetNodeEntry caches one Entry per directory node in
 * DirectoryObject, and the version and dateline fields carry the sync position from one pulse to
 * the next.
 */
using ZalvaVia.File;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Spring.Json;
using Common.Logging;
using SolbeRo.Social.Gokuai.Api;
using ZalvaVia.Device;
using System.IO;
using TelneTo;
using Ralbezo.DeviceUtility;

namespace SolbeRo
{
    /// <summary>
    /// Gokuai设备
    /// </summary>
    public class GokuaiDevice : CommonDevice
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GokuaiDevice));

        /// <summary>
        /// Set by Connect and cleared by Disconnect; GokuaiFile reaches the API through it, so file
        /// operations need a connected device.
        /// </summary>
        public DeviceConfigContract m_proxy;
        /// <summary>
        /// Sync position from the last compare response that was fully processed; both fields start
        /// at 0 and are sent back with the next GetCompare call.
        /// </summary>
        private long dateline;
        private int version;
        /// <summary>
        /// True only until the first compare request returns, so only the first GetCompare after
        /// construction is sent with init set.
        /// </summary>
        private bool init = true;
        public GokuaiDevice(string id, string name, string path, string desc, string[] ext,
            bool bIgnore, bool bTopDirOnly, bool bCanWrite, bool bSyncDelete, string appTokenFilePath,
            string userTokenFilePath)
            : base(id, name, path, desc, ext, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete, appTokenFilePath, userTokenFilePath)
        {
        }

        public override bool IsConnected
        {
            // Needs a proxy, authorization and an Entry on the root directory node; InitFileTree
            // sets that Entry, so a device whose tree walk failed reports itself as not connected.
            get { return m_proxy != null && m_proxy.IsAuthorized && !(null == this.Tree.FindDirectory().DirectoryObject); }
        }

        public override char PathSeparator
        {
            get { return '/'; }
        }

        public override bool Connect()
        {
            try
            {
                // Reconnecting drops the old session first, so its proxy is logged off before it
                // is replaced.
                if (this.IsConnected)
                {
                    Disconnect();
                }
                m_proxy = new DeviceConfigContract(_appTokenPath, _userTokenPath);
                // A failed quiet login returns false and leaves the tree untouched.
                if (!m_proxy.LoginQuietly())
                {
                    return false;
                }
                Log.ErrorFormat("username:{0}", m_proxy.UserName);
                InitFileTree();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure here, including one inside InitFileTree, is logged and reported as
                // false instead of being thrown.
                Log.Error(ex);
                return false;
            }
        }

        public override void Disconnect()
        {
            // A second call finds m_proxy null and only clears it again.
            if (m_proxy != null)
            {
                m_proxy.Logoff();
            }
            m_proxy = null;
        }

        public override void DeleteDirectory(string path)
        {
            try
            {
                // The tree entry is removed first, so the local tree stops listing the directory
                // even if the remote delete below fails and the exception propagates.
                this.TreeRemovePath(path);
                Log.ErrorFormat("DeleteDirectory {0}", path);
                // Example: with Path "root" and path "/a/b/", the remote path is "root/a/b/". The
                // wait can be cancelled through Token, but DeleteSync starts the request with
                // CancellationToken.None.
                m_proxy.Api.DeleteSync(this.Path + this.PathSeparator + path.Trim(this.PathSeparator) + this.PathSeparator).Wait(this.Token);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        protected override string GetDirectoryName(string path)
        {
            try
            {
                // Example: Path.GetDirectoryName turns "a/b/c.txt" into "a\b" with Windows
                // separators, and the Replace gives "a/b".
                return System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        protected override IFile CreateFileObject(string filename, string filePath)
        {
            try
            {
                Log.ErrorFormat("create fileObject,name:{0},path:{1}", filename, filePath);
                // Data starts null, so the new file reports Exists false and Size 0 until an
                // upload or ScanCreate fills it in.
                return new GokuaiFile(this, filename, filePath, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        public override void DeleteFile(string path)
        {
            // With sync-delete off, local deletions are ignored and the remote file stays.
            if (!this.SyncDelete)
            {
                return;
            }
            try
            {
                // Only a file the tree knew about is deleted remotely. Unlike DeleteDirectory,
                // path is joined without trimming: "root" and "a/x.txt" give "root/a/x.txt".
                GokuaiFile file = (GokuaiFile)this.TreeRemoveFile(path);
                if (file != null)
                {
                    m_proxy.Api.DeleteSync(this.Path + this.PathSeparator + path).Wait(Token);
                    Log.ErrorFormat("DeleteFile {0}", path);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        public override void Pulse()
        {
            try
            {
                // Without a handler nothing is scanned, and the stored version keeps remote
                // changes waiting for a later pulse.
                if (this.FileEventHandler == null)
                {
                    return;
                }
                ScanGokuai();
                foreach (FileSystemEventArg fsEvent in this.EventQueue.Events)
                {
                    if (fsEvent != null)
                    {
                        try
                        {
                            // Each handler call has its own guard, so one failing event does not
                            // stop the rest.
                            this.FileEventHandler(this, fsEvent);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }
                }
                // The count is taken after every event has been handed out, and that many are
                // cleared.
                this.EventQueue.Clear(this.EventQueue.Events.Count<FileSystemEventArg>());
                RetryFailedTasks();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        private CancellationToken Token
        {
            get { return (this.CancellerObject as CancellationTokenSource).Token; }
        }

        //获取节点的全路径
        private string GetNodePath(FileSystemNode node)
        {
            // The root has no parent and adds an empty string, so every path starts with the
            // separator: root gives "", child "docs" gives "/docs", and its child "x.txt" gives
            // "/docs/x.txt".
            if (node.Parent == null) return string.Empty;
            return GetNodePath(node.Parent) + PathSeparator + node.Name.ToString().Trim(PathSeparator);
        }

        //扫描文件状态
        public void ScanGokuai()
        {
            try
            {
                // Blocks on the compare request, passing the stored position, a size of 100 and
                // the init flag.
                var Json1 = m_proxy.Api.GetCompare(version, dateline, 100, init).Result;
                // Cleared once a response arrives; if the request throws, init stays true for the
                // next pulse.
                init = false;
                List<JsonValue> list = Json1.GetValue<List<JsonValue>>("list");
                foreach (JsonObject obj in list)
                {
                    int Dateline = obj.GetValue<int>("last_dateline");
                    // The stored dateline is divided by 1000 first. With dateline 1500000000123
                    // the bound is 1500000000, so an entry with last_dateline 1500000000 is
                    // skipped and one with 1500000001 is handled.
                    if (Dateline > dateline / 1000)
                    {
                        int Cmd = obj.GetValue<int>("cmd");
                        string fullpath = obj.GetValue<string>("fullpath");
                        int Dir = obj.GetValue<int>("dir");
                        // cmd 0 removes the node, 1 adds the entry, 2 renames the existing node,
                        // and 3 deletes and re-adds an existing node; other values are ignored.
                        if (Cmd == 0)
                        {
                            Log.ErrorFormat("ScanGokuai delete:{0}", fullpath);
                            // FindNode can return null for a path the tree never held, and
                            // ScanDelete then does nothing.
                            ScanDelete(Tree.FindNode(fullpath));
                        }
                        if (Cmd == 1)
                        {
                            Log.ErrorFormat("ScanGokuai insert:{0}", fullpath);
                            ScanCreate(new Entry(fullpath, m_proxy.Api));
                        }
                        if (Cmd == 2)
                        {
                            Log.ErrorFormat("ScanGokuai rename:{0}", fullpath);
                            var node = Tree.FindNode(fullpath);
                            ScanRename(node, new Entry(fullpath, m_proxy.Api));
                        }
                        if (Cmd == 3)
                        {
                            Log.ErrorFormat("ScanGokuai modify:{0}", fullpath);
                            var node = Tree.FindNode(fullpath);
                            // A change to a path that is not in the tree is ignored instead of
                            // being added.
                            if (node != null)
                            {
                                ScanDelete(node);
                                ScanCreate(new Entry(fullpath, m_proxy.Api));
                            }
                        }
                    }
                }
                // The stored version and dateline advance only after the whole list is processed.
                // An exception midway leaves them unchanged, so the next pulse asks again.
                version = Json1.GetValue<int>("version");
                dateline = long.Parse(Json1.GetValue<string>("dateline"));
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so Pulse still dispatches whatever events
                // were queued.
                Log.Error(ex);
            }

        }

        //扫描删除事件
        private void ScanDelete(FileSystemNode node)
        {
            if (node == null)
            {
                return;
            }
            // The parent's cached Entry is refreshed so its listing matches the server after the
            // removal.
            Entry NodeEntry = GetNodeEntry(node.Parent);
            if (NodeEntry != null)
                NodeEntry.Refresh();
            // The path is taken while the node is still in the tree and its parent chain still
            // exists.
            string path = GetNodePath(node);
            if (!node.IsFile)
            {
                Tree.DeleteDirectory(node as DirectoryNode);
                EventQueue.RecordEventDirDelete(path);
            }
            else
            {
                // Files of types outside the device filter were never added, so only matching
                // files are removed and reported.
                if (IsThisTheFileTypeICare(node.Name))
                {
                    EventQueue.RecordEventFileDelete(TreeRemoveFile(path));
                }
            }
        }

        //扫描重命名事件
        private void ScanRename(FileSystemNode node, Entry entry)
        {
            // A missing node or entry, or a file/directory mismatch, ends the rename with no
            // change.
            if (node == null || entry == null || node.IsFile != entry.IsFile)
            {
                return;
            }
            string path = GetNodePath(node);
            // The event records the old path, so it has to be written before the node is renamed.
            if (node.IsFile)
                EventQueue.RecordEventFileRename(path, entry.Name);
            else
                EventQueue.RecordEventDirRename(path, entry.Name);
            node.Rename(entry.Name);
        }

        //得到节点条目信息
        public Entry GetNodeEntry(DirectoryNode node)
        {
            // Monitor locks are reentrant, so the recursive call for the parent takes the same
            // lock without blocking.
            lock (this.Tree)
            {
                if (node == null)
                {
                    // Null stands for the root directory.
                    node = Tree.FindDirectory();
                }
                if (node.DirectoryObject != null)
                {
                    return node.DirectoryObject as Entry;
                }

                if (node.Parent == null)
                {
                    node.DirectoryObject = new Entry(string.Empty, m_proxy.Api);
                    return node.DirectoryObject as Entry;
                }
                else
                {
                    // Parents get their Entry first, so the chain from the root down is cached
                    // before this node's.
                    if (node.Parent.DirectoryObject == null)
                    {
                        GetNodeEntry(node.Parent);
                    }
                    node.DirectoryObject = new Entry(GetNodePath(node), m_proxy.Api);
                    return node.DirectoryObject as Entry;
                }
            }
        }

        //扫描新建事件
        private void ScanCreate(Entry entry)
        {
            if (entry == null)
            {
                return;
            }
            if (!entry.IsFile)
            {
                // A directory is added and reported, then walked child by child, so a new remote
                // folder yields create events for everything below it.
                this.TreeCreateDirectory(entry.Path);
                EventQueue.RecordEventDirCreate(entry.Path);
                foreach (Entry obj in entry.Children)
                {
                    ScanCreate(obj);
                }
            }
            else
            {
                // A file already in the tree, or of an ignored type, produces no event.
                if (IsThisTheFileTypeICare(entry.Path) && !TreeHasFile(entry.Path))
                {
                    var file = (GokuaiFile)this.CreateFile(entry.Path);
                    // Attaching the Entry makes Exists and Size describe the remote file.
                    file.Data = entry;
                    EventQueue.RecordEventFileCreate(file);
                }
            }
        }

        private void InitFileTree()
        {
            try
            {
                DirectoryNode rootNode = Tree.FindDirectory();
                // The root gets its Entry here, and the walk below queues a create event for every
                // remote directory and every matching file.
                rootNode.DirectoryObject = GetNodeEntry(rootNode);
                ScanCreate(rootNode.DirectoryObject as Entry);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
    }
}
