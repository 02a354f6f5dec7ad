namespace ZalvaVia.File
{
  using System;
  using System.IO;
  
  /// <summary>
  /// new file event arg
  /// </summary>
  public class FileCreateEventArg : FileSystemEventArg
  {
    /// <summary>
    /// create file
    /// </summary>
    public new IFile File
    {
      get;
      set;
    }

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="file">file creted</param>
    public FileCreateEventArg(IFile file)
      : base(FileSystemEventType.Create, FileSystemItemType.File)
    {
      File = file;
      // Copies into the hidden base property so base-typed callers see the file; ItemType is File,
      // so the setter accepts it.
      base.File = File;
    }


    public override SyncTask.ISyncTask GetTask(Device.IStorageDevice device)
    {
      if (File != null)
      {
        return new SyncTask.FileCreateSyncTask(device, File);
      }
      else
      {
        throw new ArgumentNullException("");
      }
    }
  }
}
