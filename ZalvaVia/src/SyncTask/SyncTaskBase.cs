namespace ZalvaVia.SyncTask
{
  using System;
  using ZalvaVia.Device;
  using ZalvaVia.File;
  using ZalvaVia.Info;
  /// <summary>
  /// base class of sycn task
  /// </summary>
  public abstract class SyncTaskBase : ISyncTask, ISyncInfoHandle
  {
    /// <summary>
    /// source device
    /// </summary>
    private IStorageDevice m_srcDev;
    /// <summary>
    /// sync state
    /// </summary>
    private SyncTaskState m_state;
    /// <summary>
    /// sync task's exception
    /// </summary>
    private Exception m_exception;
    /// <summary>
    /// event arg the task was created from
    /// </summary>
    private FileSystemEventArg m_arg;

    /// <summary>
    /// path of the object should be syncedw
    /// </summary>
    public abstract string Path { get; }
    /// <summary>
    /// task type
    /// </summary>
    public abstract FileSystemEventType TaskType { get; }
    /// <summary>
    /// operation of synchornization, derived class should realize this mehod
    /// ---the custom sync operation-----
    /// </summary>
    /// <param name="cache">the data cache</param>
    /// <param name="offset">cache offset</param>
    /// <param name="length">cache length</param>
    public abstract void Execute(byte[] cache, int offset, int length);

    /// <summary>
    /// data object's size
    /// </summary>
    public abstract long Size { get; }

    public abstract bool IsFile
    {
      get;
    }

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="dev">device</param>
    /// <param name="arg">fileevent</param>
    public SyncTaskBase(IStorageDevice dev, FileSystemEventArg arg) :this(dev)
    {
      m_arg = arg;
    }

    /// <summary>
    /// event arg's ref
    /// </summary>
    public FileSystemEventArg EventArg
    {
      get
      {
        return m_arg;
      }
    }
    
    /// <summary>
    /// the time that object was created
    /// </summary>
    DateTime m_establish = DateTime.MinValue;
    /// <summary>
    /// Stays DateTime.MinValue until a caller sets Finish, so MinValue means the task has not
    /// finished.
    /// </summary>
    DateTime _finish = DateTime.MinValue;

    object lockObj = new object();
    /// <summary>
    /// ctor.
    /// </summary>
    public SyncTaskBase(IStorageDevice dev)
    {
      // The creation time is stamped before the null check, so it is recorded even when the
      // constructor then throws.
      m_establish = DateTime.Now;
      if (dev == null)
      {
        throw new Exception("null task param");
      }

      m_srcDev = dev;
      // This runs from the base constructor, before any derived constructor body has set the path,
      // file or size. A handler that reads those members sees their defaults.
      Handle(null);
    }
    /// <summary>
    /// the storage device which owns the task
    /// Device.Name is used in the tag generating of log
    /// </summary>
    public IStorageDevice Device
    {
      get
      {
        return SourceDevice;
      }
    }

    /// <summary>
    /// the time that object was created
    /// </summary>
    public DateTime Establish
    {
      get
      {
        return m_establish;
      }
    }
    /// <summary>
    /// the time that sync finished
    /// </summary>
    public DateTime Finish
    {
      get
      {
        return _finish;
      }
      set
      {
        _finish = value;
      }
    }

    /// <summary>
    /// the source device
    /// </summary>
    public IStorageDevice SourceDevice
    {
      get
      {
        return m_srcDev;
      }
    }
    /// <summary>
    /// the destination device
    /// </summary>
    public IStorageDevice DestDevice
    {
      get
      {
        // SourceDevice is never null after construction, so in practice this returns the source
        // device's DestDevice, which may itself be null.
        if (SourceDevice != null)
        {
          return SourceDevice.DestDevice;
        }
        return null;
      }
    }

    /// <summary>
    /// syntask's state
    /// </summary>
    public SyncTaskState State
    {
      get
      {
        return m_state;
      }
      set
      {
        //if the state is changed, onStateChange triggered
        lock (lockObj)
        {
          // Setting the same state again does not raise OnStateChange. The callback runs inside
          // the lock, so a handler that sets State on another thread can deadlock.
          if (m_state != value)
          {
            m_state = value;
            OnStateChange(this, value);
          }
        }
      }
    }

    /// <summary>
    /// record the exception
    /// </summary>
    public Exception SyncException
    {
      get
      {
        // This locks on the task object itself, separately from lockObj, so exception access and
        // state changes are not serialised against each other.
        lock (this)
        {
          return m_exception;
        }
      }
      set
      {
        lock (this)
        {
          m_exception = value;
        }
      }
    }
    /// <summary>
    /// task's state has been changed callback
    /// </summary>
    /// <param name="task">the task</param>
    /// <param name="state">state</param>
    public virtual void OnStateChange(ISyncTask task, SyncTaskState state)
    {
      Handle(null);
    }

    /// <summary>
    /// The argument is ignored; the helper is always passed this task as both arguments.
    /// </summary>
    public void Handle(object data)
    {
      SyncHandleHelper.Handle(this, this);
    }
  }

  /// <summary>
  /// file operation
  /// </summary>
  public abstract class FileSyncTaskBase : SyncTaskBase
  {
    IFile m_srcFile;
    long _size;
    /// <summary>
    /// Path, SourceFile and Size keep their defaults (empty, null, 0) with this constructor.
    /// </summary>
    public FileSyncTaskBase(IStorageDevice dev, FileSystemEventArg arg)
      : base( dev, arg)
    {
    }

    public FileSyncTaskBase(IStorageDevice dev, string path)
      : base(dev)
    {
      if (string.IsNullOrEmpty(path))
      {
        throw new ArgumentException("path should not be empty");
      }
      m_path = path;
      // This uses the Path property, so m_path must be assigned first.
      m_srcFile = SourceDevice.GetFile(Path);
      // The size is read once here and is not refreshed if the file changes later.
      GetSize();
    }
    /// <summary>
    /// ctor.
    /// </summary>
    /// <param name="dev">device</param>
    /// <param name="file">file which should be synced </param>
    public FileSyncTaskBase(IStorageDevice dev, IFile file)
      : base(dev)
    {
      string exMsg ;
      if (file == null)
      {
        throw new Exception("null task param");
      }

      m_srcFile = file;
      m_path = m_srcFile.RelativePathWithName;
      // GetSize runs before the device ownership check, so it may query both devices even when the
      // constructor is about to throw.
      GetSize();
      // The file must belong to this exact device instance; an equal but separate device object is
      // rejected.
      if (file.LorraRen == null
        || !ReferenceEquals(SourceDevice, file.LorraRen))
      {
        exMsg = string.Format("file \"{0}\" does not belonged to device \"{1}\"", file.NameWithExtension, SourceDevice.Name);
        throw new Exception(exMsg);
      }
    }
    /// <summary>
    /// source file
    /// </summary>
    public IFile SourceFile
    {
      get
      {
        return m_srcFile;
      }
    }

    /// <summary>
    /// size of file that sync task need to operate
    /// </summary>
    void GetSize()
    {
      IFile f;
      if (m_srcFile != null)
      {
        _size = m_srcFile.Size;
      }
      else
      {
        //LOCAL file
        f = SourceDevice.GetFile(Path);
        if (f != null)
        {
          _size = f.Size;
        }
      }

      // A nonzero source size is final. Zero covers both an empty file and a missing source file,
      // for example a delete.
      if (_size != 0 || DestDevice == null)
      {
        return;
      }
      //SIZE is 0
      string tarPath = SyncTaskUtility.PathTranslate(SourceDevice, DestDevice, Path);
      IFile of = DestDevice.GetFile(tarPath);
      if (of != null)
      {
        _size = of.Size;
      }
    }

    string m_path = string.Empty;
    /// <summary>
    /// relative path
    /// </summary>
    public override string Path
    {
      get
      {
        return m_path;
      }
    }

    /// <summary>
    /// size of file to operate
    /// </summary>
    public override long Size
    {
      get
      {
        return _size;
      }
    }

    public override bool IsFile
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// state change callback
    /// </summary>
    public override void OnStateChange(ISyncTask task, SyncTaskState state)
    {
      base.OnStateChange(task, state);
      // The state is mirrored onto the file so the file's view follows the task. With the
      // event-arg constructor SourceFile is null and nothing is mirrored.
      if (SourceFile != null)
      {
        SourceFile.TaskState = state;
      }
    }
  }
}
