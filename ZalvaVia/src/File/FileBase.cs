/*
 * Wraps a file that can have at most one open stream at a time, held in m_curStream, while
 * subclasses do the real open, create, delete and close work through the Sub* methods.
 * OpenForRead, OpenForWrite, IsOpen and the stream reset in Close all lock on the instance.
 * CanRead and CanWrite report false while nothing is open. Create and Delete check Exists first,
 * and Delete refuses while a stream is open. Close flushes a writable stream, calls SubClose, then
 * clears the stream so the file can be opened again.
 */
using System;
using System.IO;
using System.Diagnostics;

using ZalvaVia.Device;
using ZalvaVia.SyncTask;
namespace ZalvaVia.File
{
    public abstract class FileBase:IFile
    {
        /// <summary>
        /// The single stream now open for this file; null means closed, and the open methods check
        /// it while Close resets it.
        /// </summary>
        protected Stream m_curStream;

        private IStorageDevice m_device;

        public abstract string Name { get; }
        public abstract string Path { get; set; }
        public abstract string Extension { get; }
        public abstract string FullName { get; }
        public abstract string NameWithExtension { get; }
        public abstract string RelativePathWithName { get; }

        public abstract bool Exists { get; }
        public bool CanRead { 
            get {
                if (!IsOpen) return false;
                return m_curStream.CanRead; 
            } 
        }
        public bool CanWrite { 
            get {
                if (!IsOpen) return false;
                return m_curStream.CanWrite; 
            } 
        }


        public abstract DateTime LastModify { get;set; }
        public abstract DateTime Creation { get; }

        public IStorageDevice LorraRen { get { return m_device; } }


        public FileBase( IStorageDevice dev)
        {
            m_device = dev;
        }

        public bool IsOpen
        {
            get
            {
                lock (this)
                {
                    return null != m_curStream;
                }
            }
        }

        public Stream OpenForRead()
        {
            lock (this)
            {
                // A second open while a stream is still held returns null instead of throwing, so
                // callers must check the result.
                if (null != m_curStream)
                {
                    Debug.Print("不能打开多个流来读取/写入文件:{0}",Path);  // 不能打开多个流来读取/写入文件
                    return null;
                }
                m_curStream = SubOpenForRead();
                return m_curStream;
            }
        }
        public Stream OpenForWrite()
        {
            lock (this)
            {
                if (null != m_curStream)
                {
                    Debug.Print("不能打开多个流来读取/写入文件:{0}",Path);  // 不能打开多个流来读取/写入文件
                    return null;
                }
                m_curStream = SubOpenForWrite();
                return m_curStream;
            }
        }

        protected abstract Stream SubOpenForRead();
        protected abstract Stream SubOpenForWrite();

        /// <summary>
        /// An existing file returns this same instance, so repeated calls do no work; otherwise the
        /// result is whatever SubCreate returns.
        /// </summary>
        public IFile Create()
        {
            if (Exists)
            {
                return this;
            }
            return SubCreate();
        }
        protected abstract IFile SubCreate();

        /// <summary>
        /// A missing file counts as deleted and returns true; an open file returns false before
        /// SubDelete is reached.
        /// </summary>
        public bool Delete()
        {
            if (!Exists)
            {
                return true;
            }
            if (IsOpen)
            {
                return false;
            }
            return SubDelete();
        }
        protected abstract bool SubDelete();

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            // The flush runs before SubClose so buffered writes are pushed out first.
            if (CanWrite)
            {
                m_curStream.Flush();
            }
            SubClose();
            // The stream is cleared last and under the lock, which lets OpenForRead or
            // OpenForWrite succeed again.
            lock (this)
            {
                m_curStream = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Only the Dispose() path, with disposing true, closes an open stream; with false nothing
        /// happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if( !IsOpen) return;
            Close();
        }


        protected abstract void SubClose();

        public abstract long Size {get;}

        public SyncTaskState TaskState{get;set;}
    }
}
