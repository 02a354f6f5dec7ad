using System;
using System.IO;
using System.Threading;
using ZalvaVia;
using ZalvaVia.File;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// Base of the cloud devices: holds the file tree rooted at the device path, the event queue,
    /// the paths of the two token files and the canceller of running transfers. A driver scans its
    /// service into the tree on Connect, recording a create event for each item, and turns later
    /// changes into events on Pulse; this base keeps the tree operations the engine calls.
    /// </summary>
    public abstract class CommonDevice : StorageDeviceBase
    {
        private FileTree m_tree;
        private FileSystemEventQueue m_eventQueue = new FileSystemEventQueue();
        private CancellationTokenSource m_canceller = new CancellationTokenSource();
        protected string _appTokenPath;
        protected string _userTokenPath;

        protected CommonDevice(string id, string name, string path, string desc, string[] ext, bool bIgnore,
            bool bTopDirOnly, bool bCanWrite, bool bSyncDelete, string appTokenFilePath, string userTokenFilePath)
            : base(id, name, path, desc, ext, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete)
        {
            _appTokenPath = appTokenFilePath;
            _userTokenPath = userTokenFilePath;
            m_tree = TreeCreate(path);
            m_tree.PathSeparator = PathSeparator;
        }

        protected override FileTree Tree { get { return m_tree; } }
        /// <summary>
        /// The tree, for the device's files.
        /// </summary>
        public FileTree CommonTree { get { return Tree; } }
        public override FileSystemEventQueue EventQueue { get { return m_eventQueue; } }
        public override FileSystemEvent FileEventHandler { get; set; }

        /// <summary>
        /// Cloud services separate folders with '/'.
        /// </summary>
        public override char PathSeparator { get { return '/'; } }

        protected override bool SubCanWrite { get { return IsConnected; } }
        public override bool CanRead { get { return IsConnected; } }
        public override long Capability { get { return Int64.MaxValue; } }
        public override long AvailableSpace { get { return Int64.MaxValue - 1; } }
        public override bool IsActivated { get { return IsConnected; } }
        public override bool CanRiseEnvent { get { return true; } }

        public override object CancellerObject { get { return m_canceller; } }

        /// <summary>
        /// Cancels the running transfers; later ones get a fresh canceller.
        /// </summary>
        public override void CancelAllFileSystemOperation()
        {
            CancellationTokenSource old = Interlocked.Exchange(ref m_canceller, new CancellationTokenSource());
            old.Cancel();
        }

        /// <summary>
        /// Connect queues a create event for everything the first scan finds, so the patch of a
        /// cloud device is already in EventQueue.
        /// </summary>
        public override void GeneratePatchQueue()
        {
        }

        /// <summary>
        /// The service keeps the state; nothing is saved locally.
        /// </summary>
        public override void SavePatch()
        {
        }

        /// <summary>
        /// With a list of extensions, a listed one is cared for unless the list names extensions to
        /// ignore. Without a list every file with an extension is.
        /// </summary>
        protected bool IsThisTheFileTypeICare(string path)
        {
            if (String.IsNullOrEmpty(path))
                return false;
            int last = path.LastIndexOf('.');
            if (last <= 0 || last >= path.Length - 1)
                return false;
            string ext = path.Substring(last + 1);
            if (null != Extensions)
            {
                foreach (string item in Extensions)
                {
                    if (String.IsNullOrEmpty(item))
                        continue;
                    if (item.TrimStart('.').Equals(ext, StringComparison.CurrentCultureIgnoreCase))
                        return !IgnoreExtension;
                }
                return IgnoreExtension;
            }
            return true;
        }

        public override bool HasFile(string path)
        {
            return TreeHasFile(path);
        }

        public override IFile GetFile(string path)
        {
            return TreeFindFile(path);
        }

        /// <summary>
        /// A file object in the tree; the service gets the file when it is written.
        /// </summary>
        public override IFile CreateFile(string path)
        {
            return TreeCreateFile(path);
        }

        public override void DeleteFile(IFile file)
        {
            if (file != null)
                DeleteFile(file.RelativePathWithName);
        }

        /// <summary>
        /// The file is copied to its new place through the engine's streams and the old one deleted.
        /// </summary>
        public override IFile MoveFile(string orgPath, string destPath)
        {
            IFile org = GetFile(orgPath);
            if (org == null)
                return null;
            IFile dest = CreateFile(destPath);
            Stream input = org.OpenForRead();
            try
            {
                Stream output = dest.OpenForWrite();
                try
                {
                    input.CopyTo(output);
                }
                finally
                {
                    dest.Close();
                }
            }
            finally
            {
                org.Close();
            }
            DeleteFile(orgPath);
            return dest;
        }

        /// <summary>
        /// Moves every file below the folder, then deletes the folder.
        /// </summary>
        public override void MoveDirectory(string orgPath, string destPath)
        {
            DirectoryNode node = Tree.FindDirectory(orgPath);
            if (node == null)
                return;
            System.Collections.Generic.List<IFile> files = new System.Collections.Generic.List<IFile>();
            node.GetAllFiles(files);
            foreach (IFile file in files)
            {
                string rel = file.RelativePathWithName.Substring(orgPath.Trim(PathSeparator).Length).Trim(PathSeparator);
                MoveFile(file.RelativePathWithName, destPath.Trim(PathSeparator) + PathSeparator + rel);
            }
            DeleteDirectory(orgPath);
        }

        /// <summary>
        /// A rename is a move within the same folder.
        /// </summary>
        public override bool Rename(string originalPath, string name)
        {
            string dir = GetDirectoryName(originalPath);
            string dest = String.IsNullOrEmpty(dir) ? name : dir + PathSeparator + name;
            if (TreeGetNodeType(originalPath) == NodeType.Directory)
                MoveDirectory(originalPath, dest);
            else if (MoveFile(originalPath, dest) == null)
                return false;
            return true;
        }

        protected override string GetFileName(string path)
        {
            string tmp = path.Trim(PathSeparator);
            return tmp.Substring(tmp.LastIndexOf(PathSeparator) + 1);
        }

        protected override string GetDirectoryName(string path)
        {
            string tmp = path.Trim(PathSeparator);
            int i = tmp.LastIndexOf(PathSeparator);
            return i < 0 ? string.Empty : tmp.Substring(0, i);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_canceller != null)
            {
                m_canceller.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
