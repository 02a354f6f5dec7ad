/*
 * Base for sync tasks on directories: it reports a size of 0 and IsFile as false, and Path returns
 * the path given to the string constructor.
 */
using ZalvaVia.File;
using ZalvaVia.Device;
namespace ZalvaVia.SyncTask
{
    public abstract class DirectorySyncTaskBase:SyncTaskBase
    {
        
        private string m_orgPath;
        /// <summary>
        /// With this constructor m_orgPath is not assigned, so Path returns null.
        /// </summary>
        public DirectorySyncTaskBase( IStorageDevice dev, FileSystemEventArg arg)
            :base(dev,arg)
        {

        }
        public DirectorySyncTaskBase(IStorageDevice dev, string path)
            :base(dev)
        {
            m_orgPath = path;
        }
        public override string Path { get { return m_orgPath;} }

        public override long Size
        {
            get { return 0; }
        }

        public override bool IsFile
        {
            get
            { return false; }
        }
    }
}
