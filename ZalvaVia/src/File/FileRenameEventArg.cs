namespace ZalvaVia.File
{
  using System;

  /// <summary>
  /// file rename event arg
  /// </summary>
  public class FileRenameEventArg : FileSystemEventArg
  {
    /// <summary>
    /// original path
    /// </summary>
    public string OriginalPath
    {
      get;
      set;
    }

    /// <summary>
    /// destination filename
    /// </summary>
    public string Name
    {
      get;
      set;
    }

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="originalPath">original path</param>
    /// <param name="name">destination filename</param>
    public FileRenameEventArg(string originalPath, string name)
      : base(FileSystemEventType.Rename, FileSystemItemType.File)
    {
      OriginalPath = originalPath;
      Name = name;
    }

    public override SyncTask.ISyncTask GetTask(Device.IStorageDevice device)
    {
      // Both the original path and the new name must be non-empty before a rename task is built.
      if (!string.IsNullOrEmpty(OriginalPath) && !string.IsNullOrEmpty(Name))
      {
        return new SyncTask.FileRenameSyncTask(device, this);
      }
      else
      {
        throw new ArgumentNullException("");
      }
    }
  }
}
