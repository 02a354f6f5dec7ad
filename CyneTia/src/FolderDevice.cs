using System;
using System.Collections.Generic;
using System.IO;
using ZalvaVia;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace CyneTia
{
    /// <summary>
    /// The local end of a sync pair: a device over a folder on disk. Paths on the device use '\'.
    /// </summary>
    public class FolderDevice : StorageDeviceBase
    {
        readonly FileTree m_tree;
        readonly FileSystemEventQueue m_queue = new FileSystemEventQueue();
        bool m_connected;

        public FolderDevice(string id, string root, bool syncDelete = true)
            : base(id, id, root, id, null, false, false, true, syncDelete)
        {
            m_tree = TreeCreate(root);
        }

        /// <summary>
        /// Maps a device path to a disk path under Path: "sub\\a.txt" is combined with Path as
        /// "sub/a.txt".
        /// </summary>
        public string Disk(string path) { return System.IO.Path.Combine(Path, path.Replace('\\', '/')); }

        protected override FileTree Tree { get { return m_tree; } }
        public override FileSystemEventQueue EventQueue { get { return m_queue; } }
        public override FileSystemEvent FileEventHandler { get; set; }
        protected override bool SubCanWrite { get { return true; } }
        public override char PathSeparator { get { return '\\'; } }
        public override bool CanRead { get { return true; } }
        public override long Capability { get { return 0; } }
        public override long AvailableSpace { get { return 0; } }
        public override bool IsConnected { get { return m_connected; } }
        public override bool IsActivated { get { return false; } }
        public override bool CanRiseEnvent { get { return true; } }
        public override bool Connect() { return m_connected = true; }
        public override void Disconnect() { m_connected = false; }
        public override void SavePatch() { }

        /// <summary>
        /// A file on disk the tree does not know yet is reported as created, one written since it
        /// was last seen as modified, and a file of the tree gone from disk as deleted.
        /// </summary>
        public override void GeneratePatchQueue()
        {
            foreach (string f in Directory.GetFiles(Path, "*", SearchOption.AllDirectories))
            {
                // Cuts the folder prefix and turns the rest into a device path: with Path "/data",
                // "/data/sub/a.txt" gives "sub\\a.txt". This needs every found path to start with
                // Path exactly as written.
                string rel = f.Substring(Path.Length).Replace('/', '\\').Trim('\\');
                DateTime time = System.IO.File.GetLastWriteTime(f);
                // The 'as' cast gives null for a tree entry that is not a FolderFile, and such an
                // entry is handled like an unknown file.
                FolderFile file = TreeFindFile(rel) as FolderFile;
                if (file == null)
                    m_queue.RecordEventFileCreate(file = TreeCreateFile(rel) as FolderFile);
                else if (file.Seen != time)
                    m_queue.RecordEventFileModify(file);
                // Seen is stored for created and modified files alike, so a file is reported again
                // only after a new write.
                if (file != null)
                    file.Seen = time;
            }
            // The files are copied to a list under the tree lock, so the removals below do not
            // change the collection being walked.
            List<IFile> known = new List<IFile>();
            lock (m_tree)
                m_tree.FindDirectory(null).GetAllFiles(known);
            foreach (IFile file in known)
            {
                // Exists asks the disk, not the tree, so a file removed outside the device is
                // caught here.
                if (!file.Exists)
                {
                    TreeRemoveFile(file.RelativePathWithName);
                    m_queue.RecordEventFileDelete(file.RelativePathWithName);
                }
            }
        }

        /// <summary>
        /// The folder's changes since the last pulse go to the sync manager.
        /// </summary>
        public override void Pulse()
        {
            GeneratePatchQueue();
            // Only the events handed to the handler are counted, and that count is what Clear
            // receives.
            int count = 0;
            foreach (FileSystemEventArg e in m_queue.Events)
            {
                ++count;
                FileEventHandler(this, e);
            }
            m_queue.Clear(count);
            // Failed tasks are retried after this pulse's events have been handed out.
            RetryFailedTasks();
        }

        public override bool HasFile(string path) { return TreeHasFile(path); }
        public override IFile GetFile(string path) { return TreeFindFile(path); }
        public override IFile CreateFile(string path) { return TreeCreateFile(path); }
        public override void DeleteFile(IFile file) { DeleteFile(file.RelativePathWithName); }
        /// <summary>
        /// The disk delete runs first, so if it throws the tree still lists the file.
        /// </summary>
        public override void DeleteFile(string path) { System.IO.File.Delete(Disk(path)); TreeRemoveFile(path); }
        /// <summary>
        /// Moving and renaming are not offered by this device.
        /// </summary>
        public override IFile MoveFile(string orgPath, string destPath) { throw new NotSupportedException(); }
        public override bool Rename(string originalPath, string name) { throw new NotSupportedException(); }
        public override void MoveDirectory(string orgPath, string destPath) { throw new NotSupportedException(); }
        public override void DeleteDirectory(string path) { Directory.Delete(Disk(path), true); TreeRemovePath(path); }

        /// <summary>
        /// With no separator LastIndexOf gives -1, so the whole path is the name: "a\\b.txt" gives
        /// "b.txt", and "b.txt" stays "b.txt".
        /// </summary>
        protected override string GetFileName(string path) { return path.Substring(path.LastIndexOf('\\') + 1); }
        /// <summary>
        /// "a\\b\\c.txt" gives "a\\b"; a top-level path gives "".
        /// </summary>
        protected override string GetDirectoryName(string path) { int i = path.LastIndexOf('\\'); return i < 0 ? "" : path.Substring(0, i); }
        protected override IFile CreateFileObject(string filename, string filePath) { return new FolderFile(this, filename, filePath); }
    }

    public class FolderFile : FileBase
    {
        readonly FolderDevice m_dev;
        readonly string m_name;
        /// <summary>
        /// The file's time on disk when the device last looked.
        /// </summary>
        internal DateTime Seen;

        public FolderFile(FolderDevice dev, string name, string dir) : base(dev)
        {
            m_dev = dev;
            m_name = name;
            Path = dir;
        }

        public override string Name { get { return System.IO.Path.GetFileNameWithoutExtension(m_name); } }
        public override string Path { get; set; }
        public override string Extension { get { return System.IO.Path.GetExtension(m_name); } }
        public override string NameWithExtension { get { return m_name; } }
        /// <summary>
        /// Trim drops the separator added for a top-level file: Path "" and name "x.txt" give
        /// "x.txt".
        /// </summary>
        public override string RelativePathWithName { get { return (Path + "\\" + m_name).Trim('\\'); } }
        public override string FullName { get { return m_dev.Disk(RelativePathWithName); } }
        public override bool Exists { get { return System.IO.File.Exists(FullName); } }
        /// <summary>
        /// A file missing on disk reports size 0 instead of throwing.
        /// </summary>
        public override long Size { get { return Exists ? new FileInfo(FullName).Length : 0; } }
        /// <summary>
        /// The time the sync gives a file it wrote is no change of the folder.
        /// </summary>
        public override DateTime LastModify
        {
            get { return System.IO.File.GetLastWriteTime(FullName); }
            set
            {
                System.IO.File.SetLastWriteTime(FullName, value);
                // Seen takes the time read back from disk, the same value the next scan compares
                // with, so this write is not reported as a modification.
                Seen = LastModify;
            }
        }
        public override DateTime Creation { get { return System.IO.File.GetCreationTime(FullName); } }

        protected override Stream SubOpenForRead() { return System.IO.File.OpenRead(FullName); }
        protected override Stream SubOpenForWrite()
        {
            // Parent folders are created first so a file in a new subfolder can be written.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FullName));
            return System.IO.File.Create(FullName);
        }
        /// <summary>
        /// The file is left empty on disk, and the stream is closed at once.
        /// </summary>
        protected override IFile SubCreate() { SubOpenForWrite().Dispose(); return this; }
        protected override bool SubDelete() { System.IO.File.Delete(FullName); return true; }
        protected override void SubClose() { m_curStream.Dispose(); }
    }
}
