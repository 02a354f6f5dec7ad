namespace ZalvaVia.SyncTask
{
  using System.Linq;
  using ZalvaVia.Device;
  using ZalvaVia.File;
  /// <summary>
  /// file rename sync task
  /// </summary>
  public class FileMoveSyncTask : FileSyncTaskBase
  {
    string m_originalFilename;
    /// <summary>
    /// ctor.
    /// </summary>
    /// <param name="dev">device</param>
    /// <param name="orgName">original filename</param>
    /// <param name="newName">destination filename</param>
    public FileMoveSyncTask(IStorageDevice dev, string orgName, string newName)
      : base(dev, dev.GetFile(newName))
    {
      m_originalFilename = orgName;
    }

    public override FileSystemEventType TaskType
    {
      get
      {
        return FileSystemEventType.FileMoved;
      }
    }

    /// <summary>
    /// implement the custom synchronization operation
    /// </summary>
    /// <param name="cache">cache</param>
    /// <param name="offset">offset</param>
    /// <param name="length">length</param>
    public override void Execute(byte[] cache, int offset, int length)
    {
      // Each check below ends the task without an error and before any state change, so the task
      // never enters Executing.
      if (string.IsNullOrEmpty(m_originalFilename))
      {
        return;
      }
      IFile file = SourceFile;
      if (file == null || !file.Exists)
      {
        return;
      }
      if (DestDevice == null)
      {
        return;
      }
      if (!DestDevice.CanWrite)
      {
        return;
      }
      string dstName = SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, file.RelativePathWithName);
      string dstOrgName = SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, m_originalFilename);

      IFile dstOrg = DestDevice.GetFile(dstOrgName);
      State = SyncTaskState.Executing;
      // The destination copy at the old name is moved if possible. If the move returns null, that
      // copy is deleted and the file is sent again in full.
      if (dstOrg != null)
      {
        //if device move file success, return else upload file and then delete original file
        if (DestDevice.MoveFile(dstOrgName, dstName) != null)
        {
          return;
        }
        //upload file from local and then delete original file
        DestDevice.DeleteFile(dstOrg);
      }

      // This also runs when the destination has no copy at the old name, so the file is created at
      // the new name.
      SyncTaskUtility.CreateFileOnDevice(this, file, DestDevice, cache, offset, length);
    }
  }
}
