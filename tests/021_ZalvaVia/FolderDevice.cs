using System;
using System.IO;
using ZalvaVia;
using ZalvaVia.Device;
using ZalvaVia.File;
using ZalvaVia.SyncTask;
using ZalvaVia.Utility;

namespace Tests.ZalvaViaEngine
{
    // The part a driver plays: a device over a folder on disk. Paths on the device use '\'.
    class FolderDevice : StorageDeviceBase
    {
        readonly FileTree m_tree;
        readonly FileSystemEventQueue m_queue = new FileSystemEventQueue();
        bool m_connected;

        public FolderDevice(string id, string root, bool syncDelete = true)
            : base(id, id, root, id, null, false, false, true, syncDelete)
        {
            m_tree = TreeCreate(root);
        }

        public string Disk(string path) { return System.IO.Path.Combine(Path, path.Replace('\\', '/')); }
        public int FailedCount { get { return m_failedTasks.Count; } }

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

        // every file on disk the tree does not know yet is reported as created
        public override void GeneratePatchQueue()
        {
            foreach (string f in Directory.GetFiles(Path, "*", SearchOption.AllDirectories))
            {
                string rel = f.Substring(Path.Length).Trim('/').Replace('/', '\\');
                if (!TreeHasFile(rel))
                    m_queue.RecordEventFileCreate(TreeCreateFile(rel));
            }
        }

        public override void Pulse()
        {
            int count = 0;
            foreach (FileSystemEventArg e in m_queue.Events)
            {
                ++count;
                FileEventHandler(this, e);
            }
            m_queue.Clear(count);
            RetryFailedTasks();
        }

        public override bool HasFile(string path) { return TreeHasFile(path); }
        public override IFile GetFile(string path) { return TreeFindFile(path); }
        public override IFile CreateFile(string path) { return TreeCreateFile(path); }
        public override void DeleteFile(IFile file) { DeleteFile(file.RelativePathWithName); }
        public override void DeleteFile(string path) { System.IO.File.Delete(Disk(path)); TreeRemoveFile(path); }
        public override IFile MoveFile(string orgPath, string destPath) { throw new NotSupportedException(); }
        public override bool Rename(string originalPath, string name) { throw new NotSupportedException(); }
        public override void MoveDirectory(string orgPath, string destPath) { throw new NotSupportedException(); }
        public override void DeleteDirectory(string path) { Directory.Delete(Disk(path), true); TreeRemovePath(path); }
        public DirectoryNode MakeDirectory(string path) { return TreeCreateDirectory(path); }

        protected override string GetFileName(string path) { return path.Substring(path.LastIndexOf('\\') + 1); }
        protected override string GetDirectoryName(string path) { int i = path.LastIndexOf('\\'); return i < 0 ? "" : path.Substring(0, i); }
        protected override IFile CreateFileObject(string filename, string filePath) { return new FolderFile(this, filename, filePath); }
    }

    class FolderFile : FileBase
    {
        readonly FolderDevice m_dev;
        readonly string m_name;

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
        public override string RelativePathWithName { get { return (Path + "\\" + m_name).Trim('\\'); } }
        public override string FullName { get { return m_dev.Disk(RelativePathWithName); } }
        public override bool Exists { get { return System.IO.File.Exists(FullName); } }
        public override long Size { get { return Exists ? new FileInfo(FullName).Length : 0; } }
        public override DateTime LastModify
        {
            get { return System.IO.File.GetLastWriteTime(FullName); }
            set { System.IO.File.SetLastWriteTime(FullName, value); }
        }
        public override DateTime Creation { get { return System.IO.File.GetCreationTime(FullName); } }

        protected override Stream SubOpenForRead() { return System.IO.File.OpenRead(FullName); }
        protected override Stream SubOpenForWrite()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FullName));
            return System.IO.File.Create(FullName);
        }
        protected override IFile SubCreate() { SubOpenForWrite().Dispose(); return this; }
        protected override bool SubDelete() { System.IO.File.Delete(FullName); return true; }
        protected override void SubClose() { m_curStream.Dispose(); }
    }

    // The part the sync agent plays: runs each task at once, on the heartbeat's thread.
    class InlineScheduler : ITaskScheduler
    {
        public readonly System.Threading.ManualResetEventSlim CycleDone = new System.Threading.ManualResetEventSlim();
        public Exception Error;

        public bool StopHasRequired { get; private set; }
        public bool IsBusy { get { return false; } }
        public void Run() { StopHasRequired = false; }
        public void Pause() { }
        public void StartSycnTask(ISyncTask task) { SyncTaskUtility.ExecuteSyncTask(new ParamObject(task, new byte[4096])); }
        public bool WaitIdle(TimeSpan timeout) { return true; }
        public bool WaitStop(int ms) { StopHasRequired = true; return true; }
        public void AllTaskDone() { CycleDone.Set(); }
        public void HandleException(Exception e) { Error = e; }
        public void Dispose() { }
    }
}
