/*
 * Defines the base event argument, which records the kind of change and whether it hit a file or a
 * folder, plus the file-modified event. Each subclass turns itself into a sync task for a storage
 * device by overriding GetTask.
 */
namespace ZalvaVia.File
{
  using System;
  using System.IO;
  /// <summary>
  /// base class of filesystem event arg
  /// </summary>
  public class FileSystemEventArg : EventArgs
  {
    IFile m_file;
    /// <summary>
    /// file 
    /// </summary>
    public IFile File
    {
      get
      {
        return m_file;
      }
      set
      {
        // The constructor sets ItemType, so a folder event quietly drops any file assigned here.
        if (ItemType == FileSystemItemType.File)
        {
          m_file = value;
        }
      }
    }
    /// <summary>
    /// event type
    /// </summary>
    public FileSystemEventType EventType { get; set; }

    /// <summary>
    /// file item type
    /// </summary>
    public FileSystemItemType ItemType { get; set; }

    /// <summary>
    /// default ctor
    /// </summary>
    public FileSystemEventArg(FileSystemEventType eventType, FileSystemItemType itemType)
    {
      EventType = eventType;
      ItemType = itemType;
    }

    /// <summary>
    /// The base class cannot build a task, so only subclasses that override this method can be
    /// turned into sync tasks.
    /// </summary>
    public virtual SyncTask.ISyncTask GetTask(Device.IStorageDevice device)
    {
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// file modified
  /// </summary>
  public class FileModifyEventArg : FileSystemEventArg
  {
    /// <summary>
    /// This hides the base File. The constructor also writes the base property, so callers holding
    /// a FileSystemEventArg reference see the same file.
    /// </summary>
    public new IFile File
    {
      get;
      set;
    }

    public FileModifyEventArg(IFile file)
      : base(FileSystemEventType.Modify, FileSystemItemType.File)
    {
      File = file;
      base.File = File;
    }
    public override SyncTask.ISyncTask GetTask(Device.IStorageDevice device)
    {
      if (File != null)
      {
        return new SyncTask.FileModifiedSyncTask(device, File);
      }
      else
      {
        throw new ArgumentNullException("");
      }
    }
  }
}
