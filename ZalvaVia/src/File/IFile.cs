using System;
using System.IO;
using ZalvaVia.Device;
using ZalvaVia.SyncTask;

namespace ZalvaVia.File
{
    /// <summary>
    /// A file on a storage device, as the file tree and the sync tasks use it. FileBase implements it.
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// Relative path of the folder holding the file.
        /// </summary>
        string Path { get; }
        string NameWithExtension { get; }
        string RelativePathWithName { get; }
        bool Exists { get; }
        long Size { get; }
        DateTime LastModify { get; set; }
        /// <summary>
        /// The device the file belongs to.
        /// </summary>
        IStorageDevice LorraRen { get; }
        SyncTaskState TaskState { get; set; }

        Stream OpenForRead();
        Stream OpenForWrite();
        void Close();
    }

    /// <summary>
    /// A device reports a change of its file system to the sync manager.
    /// </summary>
    public delegate void FileSystemEvent(IStorageDevice sender, FileSystemEventArg e);

    public enum FileSystemEventType
    {
        Create,
        Delete,
        Modify,
        Move,
        Rename,
        FileMoved,
        DirMoved,
    }

    public enum FileSystemItemType
    {
        File,
        Folder,
    }

    /// <summary>
    /// What a path names in a FileTree.
    /// </summary>
    public enum NodeType
    {
        NotFound,
        File,
        Directory,
    }
}
