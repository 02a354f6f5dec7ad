/*
 * Defines the shared base for storage devices. It keeps a device's identity, root path and sync
 * options, pairs it with exactly one partner device, and queues sync tasks that failed. Subclasses
 * supply the real file operations and a FileTree. The Tree* helpers locate, create, remove and
 * rename nodes in that tree, each holding a lock on the tree object. Failed tasks are collected by
 * FeedBackFailedTask and later handed back to the SyncManager singleton by RetryFailedTasks.
 */
using System;
using ZalvaVia.Device;
using ZalvaVia.File;
using System.Collections.Generic;
using ZalvaVia.Info;
namespace ZalvaVia
{
	public abstract class StorageDeviceBase : IStorageDevice, IDisposable
	{
		private String m_id;
		private String m_desc;
		private String m_name;
		private String m_path;
		private bool m_bTopDirOnly;
		private bool m_bSyncDelete;
		/// <summary>
		/// Partner device set only by MakeFriends; SyncManager skips devices where this is null.
		/// </summary>
		private IStorageDevice m_destDevice;
        private String[] m_extensions;
		private bool m_bIgnoreExt;
        /// <summary>
        /// Configured write permission; CanWrite also requires the subclass's SubCanWrite, so both
        /// must be true.
        /// </summary>
        private bool m_bCanBeWrite = true;
     
        /// <summary>
        /// Tasks reported as failed, guarded by locking the queue itself; Dispose sets it to null,
        /// after which FeedBackFailedTask and RetryFailedTasks do nothing.
        /// </summary>
        protected Queue<SyncTask.ISyncTask> m_failedTasks;
        /// <summary>
        /// Subclasses may return null; every Tree* helper then returns null, false or NotFound
        /// instead of throwing.
        /// </summary>
        protected  abstract FileTree Tree { get; }
		#region implement in sub class
		public abstract bool Rename( string originalPath, string name );
		protected abstract  bool SubCanWrite{get;}
		public abstract char PathSeparator{get;}
		public abstract bool CanRead{get;}
		public abstract long Capability{get;}
		public  abstract long AvailableSpace{get;}
		public abstract bool IsConnected{get;}
		public abstract bool IsActivated{get;}
		public abstract bool CanRiseEnvent{get;}
	
		public abstract FileSystemEvent FileEventHandler{get;set;}
		
		public abstract void Pulse();
		
		public abstract bool HasFile( string path );
		public abstract IFile GetFile( string path );
		public abstract void DeleteFile( IFile file );
		public abstract void DeleteFile( string path );
		public abstract IFile CreateFile( string path );
		
		
		public abstract bool Connect();
		public abstract void Disconnect();
		public abstract IFile MoveFile( string orgPath, string destPath );
		public abstract void MoveDirectory( string orgPath, string destPath );
		public abstract void DeleteDirectory( string path );
		
			
		
		protected abstract string GetFileName( string path );
		protected abstract string GetDirectoryName( string path );
		protected abstract IFile CreateFileObject( string filename, string filePath );
		
		#endregion	
      
		protected StorageDeviceBase( string id, string name, string path, string desc, string[] ext, bool bIgnore, bool bTopDirOnly, bool bCanWrite, bool bSyncDelete)
		{
			m_id = id;
			m_name = name;
			m_path = path;
			m_desc = desc;
			m_extensions = ext;
			m_bIgnoreExt = bIgnore;
			m_bTopDirOnly = bTopDirOnly;
            m_bCanBeWrite = bCanWrite;
            m_bSyncDelete = bSyncDelete;
            m_failedTasks = new Queue<SyncTask.ISyncTask>();
            // Starts false so SyncManager.Beat generates the partner's patch queue on the first
            // heartbeat in which both devices connect.
            HasImplementPatch = false;
		}
		protected string[] Extensions
		{
			get{ return m_extensions; }
			set{ m_extensions = value; }
		}
		
		protected bool IgnoreExtension
		{
			get{ return m_bIgnoreExt; }
			set{ m_bIgnoreExt = value; }
		}
		public string ID
		{
			get{ return m_id; }
		}
		public string Description
		{
			get{ return m_desc; }
		}
		public string Name
		{
			get{ return m_name; }
		}
		public string Path
		{
			get{ return m_path; }
		}
        public bool CanWrite
        {
            // A device configured as writable still reports false if the subclass says it cannot
            // write, for example {m_bCanBeWrite true, SubCanWrite false} gives false.
            get { return m_bCanBeWrite && SubCanWrite; }
        } 
		public bool TopDirectoryOnly
		{
			get{ return m_bTopDirOnly; }
			set{ m_bTopDirOnly = value; }
		}
        public bool SyncDelete
        {
            get {
                    // Deletions are never propagated to a device that cannot be written, whatever
                    // the configured flag.
                    if (!CanWrite)
                    { return false; }
                else {  return m_bSyncDelete; }
                 }
            
        }
		public IStorageDevice DestDevice
		{
			get{ return m_destDevice; }
		}
		/// <summary>
		/// Tests whether path lies strictly below the device root, ignoring case under the current
		/// culture. A path equal to the root, or shorter, is rejected. With root "/data" and
		/// separator '/', "/data/x" is true, but "/database" is false because the character after
		/// the prefix is 'b'. A root that already ends in a separator, such as "/data/", matches
		/// "/data/x" through the second test.
		/// </summary>
		public virtual bool PathOnDevice( string path )
		{
			if( String.IsNullOrEmpty(Path) )
			{
				return false;
			}
			if( String.IsNullOrEmpty(path) )
			{
				return false;
			}
			if( Path.Length >= path.Length )
			{
				return false;
			}
			// Limiting the search to the first Path.Length characters means only a match at index
			// 0 can succeed.
			return 0 == path.IndexOf(Path, (int)0, Path.Length, StringComparison.CurrentCultureIgnoreCase )
				&& ( path[Path.Length] == PathSeparator || Path[Path.Length - 1] == PathSeparator );
		}
		/// <summary>
		/// Converts an absolute path into one relative to the device root, without leading or
		/// trailing separators. It returns null when the path is not under the root. With root
		/// "/data" and path "/data/a/b.txt", trimming gives "data" and "data/a/b.txt". The prefix
		/// is found at 0 and the next character is '/', so removal and trimming leave "a/b.txt".
		/// </summary>
		public String GetRelatedPath( string path )
		{
			if( String.IsNullOrEmpty(path) || String.IsNullOrEmpty(Path) )
			{
				return path;
			}
			path = path.Trim( new char[] { PathSeparator }  );
			string root = Path.Trim( new char[] { PathSeparator } );
			// A path no longer than the root cannot contain a child, so the root itself yields
			// null.
			if( root.Length >= path.Length )
			{
				return (String)null;
			}
			int nPos = path.IndexOf(root, (int)0, root.Length, StringComparison.CurrentCultureIgnoreCase );
			// When the root trims to an empty string, as a root made only of separators does,
			// every path is accepted and the index check is short-circuited.
			if( nPos == 0 && ( root.Length == 0 || path[root.Length] == PathSeparator ) )
			{
				path = path.Remove( nPos, root.Length );
				path = path.Trim( new char[]{PathSeparator} );
			}
			else
			{
				return (String)null;
			}
			return path.Trim( new char[]{PathSeparator} );
		}

		/// <summary>
		/// Links two devices to each other as one exclusive pair. It calls itself once on the
		/// partner. For A.MakeFriends(B) with both unlinked, A stores B and then calls
		/// B.MakeFriends(A). That call sees A.DestDevice is B, stores A and returns. Calling again
		/// with the same partner is a no-op. Any different partner on either side throws
		/// ArgumentException.
		/// </summary>
		public void MakeFriends( IStorageDevice friend )
		{
			if( friend == null )
			{
				throw new System.ArgumentNullException("friend should not be null");
			}
			if( m_destDevice != null )
			{
				if( !object.ReferenceEquals( m_destDevice, friend ) )
				{
					throw new System.ArgumentException( "we must be the only friend of each other!" );
				}
				else
				{
					return;
				}
			}
			if( friend.DestDevice != null )
			{
				if( object.ReferenceEquals( this, friend.DestDevice ) )
				{
					m_destDevice = friend;
					return;
				}
				else
				{
					throw new System.ArgumentException( "we must be the only friend of each other!" );
				}
			}
			else
			{
				m_destDevice = friend;
				friend.MakeFriends( this );
			}
		}
		/// <summary>
		/// Default does nothing; SyncManager.DistributeCancelSignal calls this on every registered
		/// device when synchronization stops.
		/// </summary>
		public virtual void CancelAllFileSystemOperation()
		{
			
		}
		public virtual object CancellerObject
		{
			get{ return (Object)null; }
		}
        /// <summary>
        /// Null tasks, and calls after Dispose, are ignored silently.
        /// </summary>
        public void FeedBackFailedTask(SyncTask.ISyncTask task)
        {
            if (task == null)
            {
                return;
            }
            if (m_failedTasks == null)
            {
                return;
            }
            lock (m_failedTasks)
            {
                m_failedTasks.Enqueue(task);
                // The information object is built from the whole queue while the lock is held, so
                // it sees the task just added.
                FailedTaskInformation info = new FailedTaskInformation(m_failedTasks);
                info.Handle(null);
            }

        }
        
        /// <summary>
        /// Moves every queued failed task back to the SyncManager singleton, emptying the queue
        /// under its lock. If no manager exists, the tasks stay queued for a later call.
        /// </summary>
        protected void RetryFailedTasks()
        {
            if (m_failedTasks != null)
            {
                SyncManager mgr = SyncManager.SyncMgr();
                if (mgr != null)
                {
                    lock (m_failedTasks)
                    {
                        if (m_failedTasks.Count <= 0)
                        {
                            return;
                        }
                        while (m_failedTasks.Count > 0)
                        {
                            mgr.RestartFailedTask(m_failedTasks.Dequeue());
                        }
                    }
                }
            }
        }
        public abstract FileSystemEventQueue EventQueue { get;}
        public abstract void GeneratePatchQueue();
        public abstract void SavePatch();

        #region IDisposable implementation
        public void Dispose()
        {
            
            Dispose(true);
             
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releasing drops the strings, the partner link and the failed-task queue. Afterwards Path
        /// is null, so PathOnDevice returns false and GetRelatedPath returns its input unchanged.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // free managed resources
                m_id = (string)null;
                m_desc = (string)null;
                m_name = (string)null;
                m_path = (string)null;
                m_destDevice = (IStorageDevice)null;
                m_extensions = (string[])null;
                if (m_failedTasks != null)
                {
                    m_failedTasks.Clear();
                }
                m_failedTasks = null;
            }
        }
        #endregion
        /// <summary>
        /// Set by SyncManager.Beat on this device once its partner has built a patch queue against
        /// it, so the patch is generated only once per pairing.
        /// </summary>
        public bool HasImplementPatch
        {
            get;
            set;
        }

        /// <summary>
        /// Builds an empty tree whose root directory node has no parent and is named by rootDir.
        /// </summary>
        protected virtual FileTree TreeCreate(string rootDir)
        {
            return new FileTree(new DirectoryNode(null, rootDir));
        }
        protected virtual bool TreeHasFile(string path)
        {
            if (Tree == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // Each helper locks the instance the Tree property returns, so every tree operation is
            // serialized as long as the property keeps returning the same object.
            lock (Tree)
            {
                bool bRet = (null != Tree.FindFile(path));
                return bRet;
            }
        }
        protected virtual IFile TreeFindFile(string path)
        {
            if (Tree == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            lock (Tree)
            {
                return Tree.FindFile(path);
            }
        }
        /// <summary>
        /// Returns the existing file object when the path is already in the tree, so repeated calls
        /// do not create duplicates. Otherwise it splits the path with the subclass's GetFileName
        /// and GetDirectoryName, builds the object with CreateFileObject, and inserts it.
        /// </summary>
        protected virtual IFile TreeCreateFile(string path)
        {
            if (Tree == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            IFile ret;
            lock (Tree)
            {
                ret = Tree.FindFile( path );
                if( ret != null )
                {
                    return ret;
                }
                string strFileName = GetFileName(path);
                string strFileDir = GetDirectoryName(path);
                FileNode node = Tree.CreateFile(CreateFileObject(strFileName, strFileDir));
                if (node == null)
                {
                    return null;
                }
                ret = node.FileObject;
            }
            return ret;
        }
        /// <summary>
        /// Inserts an already built file object. It returns the object held by the new node, or
        /// null if the tree gives no node.
        /// </summary>
        protected virtual IFile TreeCreateFile(IFile file)
        {
            if (Tree == null)
            {
                return null;
            }
            if (file == null)
            {
                return null;
            }

            IFile ret;
            lock (Tree)
            {
                FileNode node = Tree.CreateFile(file);
                if (node == null)
                {
                    return null;
                }
                ret = node.FileObject;
            }
            return ret;
        }
        protected virtual bool TreeHasDirectory(string path)
        {
            if (Tree == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            lock (Tree)
            {
                bool bRet = (null != Tree.FindDirectory(path));
                return bRet;
            }
        }
        protected virtual DirectoryNode TreeCreateDirectory(string path)
        {
            if (Tree == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            lock (Tree)
            {
                DirectoryNode ret = Tree.CreateDirectory(path);
                return ret;
            }
        }
        protected virtual IFile TreeRemoveFile(string path)
        {
            if (Tree == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            lock (Tree)
            {
                return Tree.DeleteFile(path);
            }
        }
        protected virtual IFile TreeRemoveFile(IFile file)
        {
            if (Tree == null)
            {
                return null;
            }
            if (file == null)
            {
                return null;
            }
            IFile ret;
            lock (Tree)
            {
                ret = Tree.DeleteFile(file);
                return ret;
            }
        }
        protected virtual void TreeRemovePath(string path)
        {
            if (Tree == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            lock (Tree)
            {
                Tree.DeleteDirectory(path);
            }
        }
        /// <summary>
        /// Renames whichever node, file or directory, sits at oldPath. newName is passed to the
        /// node unchanged, and the node's Rename decides the result.
        /// </summary>
        protected virtual bool TreeRenamePath(string oldPath, string newName)
        {
            if (Tree == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(oldPath) || string.IsNullOrEmpty(newName))
            {
                return false;
            }
            lock (Tree)
            {
                FileSystemNode node = Tree.FindNode(oldPath);
                if (node == null)
                {
                    return false;
                }
                return node.Rename(newName);
            }
        }
        /// <summary>
        /// Unlike the other helpers, an empty path is passed on to the tree and not rejected here.
        /// </summary>
        protected virtual NodeType TreeGetNodeType(string path)
        {
            if (Tree == null)
            {
                return NodeType.NotFound;
            }
            lock (Tree)
            {
                return Tree.GetNodeType(path);
            }
        }
        protected virtual void TreeClear()
        {
            if (Tree == null)
            {
                return;
            }
            lock (Tree)
            {
                Tree.Clear();
            }
        }

    }

	// each device should have a root path
	// and we should not synchonize files
	// out of the root directory and sub directories
}
