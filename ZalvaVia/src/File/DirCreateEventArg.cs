#region Using Derivatives

using System;

using ZalvaVia.Device;
using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.File
{
	/// <summary>
	///   Arguments of a DirCreateEvent.
	/// </summary>
	public class DirCreateEventArg : FileSystemEventArg
	{
		#region Constructors/Destructors

		/// <summary>
		///   Constructor
		/// </summary>
		/// <param name="path"> Full path of the created directory </param>
		public DirCreateEventArg(string path): base(FileSystemEventType.Create, FileSystemItemType.Folder)
		{
			Path = path;
		}

		#endregion

		#region Operations

		/// <summary>
		/// Folder creation produces no sync task, so every call throws ArgumentNullException.
		/// </summary>
		public override ISyncTask GetTask(IStorageDevice device)
		{
			throw new ArgumentNullException("");
		}

		#endregion
        /// <summary>
        /// Recorded in the queue but never merged, since only file items are merged.
        /// </summary>
        public string Path { get; set; }
	}
}
