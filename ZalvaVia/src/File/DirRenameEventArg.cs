using System;
using ZalvaVia.Device;
using ZalvaVia.SyncTask;

namespace ZalvaVia.File
{
	/// <summary>
	/// Directory rename event arguments
	/// </summary>
	public class DirRenameEventArg : FileSystemEventArg
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="originalPath">original path</param>
		/// <param name="name">new name</param>
		public DirRenameEventArg(string originalPath, string name)
			: base(FileSystemEventType.Rename, FileSystemItemType.File)
		{
		    // Created with item type File, although it describes a folder. Having no File object,
		    // it is still never merged.
		    OriginalPath = originalPath;
		    Name = name;
		}
        /// <summary>
        /// Create sync task
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public override ISyncTask GetTask(IStorageDevice device)
		{
		    // Both the original path and the new name must be present.
		    if (string.IsNullOrEmpty(OriginalPath) || string.IsNullOrEmpty(Name)) throw new ArgumentNullException("");

		    // Passes the whole event to the task rather than the individual values.
		    return new DirRenameSyncTask(device, this);
		}
        /// <summary>
        /// Get or set new name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Get or set original path
        /// </summary>
	    public string OriginalPath { get; set; }
	}
}
