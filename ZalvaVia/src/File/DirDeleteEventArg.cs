namespace ZalvaVia.File
{
  using System;
  /// <summary>
  /// directory delete event
  /// </summary>
  public class DirDeleteEventArg : FileSystemEventArg
  {
    /// <summary>
    /// directory path
    /// </summary>
    public string Path
    {
      get;
      set;
    }
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="path">relative path</param>
    public DirDeleteEventArg(string path)
      : base(FileSystemEventType.Delete, FileSystemItemType.Folder)
    {
      Path = path;
    }

    public override SyncTask.ISyncTask GetTask(Device.IStorageDevice device)
    {
      // Both null and empty paths are rejected, because an empty relative path would name the root
      // directory.
      if (!string.IsNullOrEmpty(Path))
      {
        return new SyncTask.DirectoryDeleteSyncTask(device, Path);
      }
      else
      {
        // The exception carries an empty parameter name.
        throw new ArgumentNullException("");
      }
    }
  }
}
