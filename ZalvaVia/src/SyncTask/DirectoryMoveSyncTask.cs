/*
 * Replays a directory move on the destination device. The task keeps the source-side original and
 * new paths. When it runs, it translates both into destination paths and asks the destination
 * device to move the directory.
 */
namespace ZalvaVia.SyncTask
{
  using System.IO;
  using ZalvaVia.Device;
  using ZalvaVia.File;
  /// <summary>
  /// move directory
  /// </summary>
  public class DirectoryMoveSyncTask : DirectorySyncTaskBase
  {
    private string m_destPath;

    /// <summary>
    /// ctor.
    /// </summary>
    /// <param name="dev">dev</param>
    /// <param name="orgPath">original path</param>
    /// <param name="destPath">destination path</param>
    public DirectoryMoveSyncTask(IStorageDevice dev, string orgPath, string destPath)
      : base(dev, orgPath)
    {
      m_destPath = destPath;
    }

    /// <summary>
    /// destination path
    /// </summary>
    public string DestinationPath
    {
      get
      {
        return m_destPath;
      }
    }

    public override FileSystemEventType TaskType
    {
      get
      {
        return FileSystemEventType.DirMoved;
      }
    }
    /// <summary>
    /// execute move dir operation
    /// </summary>
    public override void Execute(byte[] cache, int offset, int lenght)
    {
      // If a path or device is missing, Execute returns before State changes, so no state-change
      // callback runs.
      if (string.IsNullOrEmpty(Path) || string.IsNullOrEmpty(DestinationPath))
      {
        return;
      }
      if (SourceDevice == null)
      {
        return;
      }
      if (DestDevice == null)
      {
        return;
      }
      // State is set before the move, so the state-change handling runs first. The cache, offset
      // and length arguments are not used for a directory move.
      State = SyncTaskState.Executing;
      DestDevice.MoveDirectory(SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, Path),
        SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, DestinationPath));
    }
  }
}
