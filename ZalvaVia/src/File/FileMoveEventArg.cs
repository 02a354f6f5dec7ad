using System;
using ZalvaVia.Device;
using ZalvaVia.SyncTask;

namespace ZalvaVia.File
{
	/// <summary>
	/// Arguments of a file move event
	/// </summary>
	public class FileMoveEventArg : FileSystemEventArg
	{
		/// <summary>
		/// Arguments of a file move event
		/// </summary>
		/// <param name="originalPath">original path</param>
		/// <param name="newPath">new path</param>
		public FileMoveEventArg(string originalPath, string newPath)
			: base(FileSystemEventType.Move, FileSystemItemType.File)
		{
		    OriginalPath = originalPath;
		    NewPath = newPath;
		}
        /// <summary>
        /// Create sync task in event arg
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public override ISyncTask GetTask(IStorageDevice device)
		{
		    // Both paths are required. An empty value throws here, when the task is requested,
		    // rather than when the event is recorded.
		    if (string.IsNullOrEmpty(OriginalPath) || string.IsNullOrEmpty(NewPath)) throw new ArgumentNullException("");

		    // Path-only event: it has no File, so the queue appends it without merging.
		    return new FileMoveSyncTask(device, OriginalPath, NewPath);
		}

		#region Property
        /// <summary>
        /// Get or set original path
        /// </summary>
		public string OriginalPath { get; set; }
        /// <summary>
        /// Get or set new path
        /// </summary>
		public string NewPath { get; set; }
        
		#endregion
	}
}
