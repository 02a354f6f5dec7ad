#region Using Derivatives

using System;

using ZalvaVia.Device;
using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.File
{
	/// <summary>
	///   Arguments of FileDeleteEvent
	/// </summary>
	public class FileDeleteEventArg : FileSystemEventArg
	{
		#region Member Variables

		#endregion

		#region Constructors/Destructors

		/// <summary>
		///   Constructor
		/// </summary>
		/// <param name="path"> Full path of the deleted file </param>
		public FileDeleteEventArg(string path): base(FileSystemEventType.Delete, FileSystemItemType.File)
		{
			// A path-only delete carries no file object, so the queue never merges it with other
			// events.
			Path = path;
			File = null;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="file">IFile object with which to create the sync task</param>
		public FileDeleteEventArg(IFile file)
			: base(FileSystemEventType.Delete, FileSystemItemType.File)
		{
			Path = string.Empty;
			File = file;
			// Also sets the base class File, which the event queue compares by reference when
			// merging events.
			base.File = File;
		}

		#endregion

		#region Operations

		/// <summary>
		///   Create the ISyncTask object representing what to do, if this file being delete event happened.
		/// </summary>
		/// <param name="device"> the storage device which is meant to receive the sync task </param>
		/// <returns></returns>
		public override ISyncTask GetTask(IStorageDevice device)
		{
			// The file object takes priority over the path. If both are missing, no task can be
			// built and ArgumentNullException is thrown.
			if (File != null) return new FileDeleteSyncTask(device, File);

			if (!string.IsNullOrEmpty(Path)) return new FileDeleteSyncTask(device, Path);

			throw new ArgumentNullException("");
		}

		#endregion
		/// <summary>
		/// Get or set path name
		/// </summary>
		public string Path { get; set; }
		/// <summary>
		/// Get or set file object
		/// </summary>
		public IFile File { get; set; }
	}
}
