#region Using Derivatives

using System;
using System.Collections.Generic;
using System.Reflection;

using Common.Logging;

#endregion

namespace ZalvaVia.File
{
	/// <summary>
	///   The event queue which belongs to one instance of FileSystemEvent object.
	///   When the hooking task hears the SMB file system event, it shall put one record of this event into 
	///   the queue, corresponding to the parent FileSystemEvent instance via FileSystemEvent.RecordEvent() call .
	///   Only when the file sender calls the FileSystemEvent.Clear(), the recordes in the queue will be cleared, in the file order
	/// </summary>
	/// <remarks>
	///   The event inserting shall be treated as atomic, besause the race condition between file sync
	///   and system event recording.
	/// </remarks>
	public class FileSystemEventQueue
	{
		#region Member Variables

		private object lockObj= new object();
		private List<FileSystemEventArg> m_events;

		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// The queue keeps events in arrival order.
		/// </summary>
		public FileSystemEventQueue()
		{
			m_events = new List<FileSystemEventArg>();
		}

		~FileSystemEventQueue()
		{
			if (m_events != null)
			{
				m_events.Clear();
				m_events = null;
			}
		}

		#endregion

		#region Operations

		public IEnumerable<FileSystemEventArg> Events
		{
			// Returns a snapshot copy, so callers may enumerate while events are still being
			// recorded.
			get { return m_events.ToArray(); }
		}

		/// <summary>
		/// Matches by object reference, not by path. Returns the first index at or after startIdx,
		/// or -1 when there is none.
		/// </summary>
		private int FindEventWithFile(IFile file, int startIdx)
		{
			if (startIdx < 0) startIdx = 0;
			if (startIdx > m_events.Count) return -1;
			for (int i = startIdx; i < m_events.Count; ++i)
			{
				FileSystemEventArg arg = m_events[i];
				if (arg != null && arg.File != null)
				{
					if (ReferenceEquals(file, arg.File)) return i;
				}
			}
			return -1;
		}

		private void InternalRecordEvent(FileSystemEventArg arg)
		{
			// do the empty queue, just add the event to the list
			if (m_events.Count <= 0)
			{
				m_events.Add(arg);
				return;
			}

			// NOT empty queue
			// if the incoming event is not about a file object, do not bother to filter them
			if (arg.ItemType != FileSystemItemType.File || arg.File == null)
			{
				m_events.Add(arg);
				return;
			}

			// find the indices of the events with identical file object
			int startIdx = 0;
			int index = 0;
			while (-1 != (index = FindEventWithFile(arg.File, startIdx)))
			{
				FileSystemEventArg hisEvent = m_events[index];
				if (hisEvent != null)
				{
					switch (arg.EventType)
					{
						// A new create or delete replaces every earlier event on the same file
						// object. Searching again from the removed index works because the later
						// items shift down by one.
						case FileSystemEventType.Delete:
						case FileSystemEventType.Create:
							{
								// arg is delete or create event, drop the historic event of the same file
								m_events.RemoveAt(index);
								startIdx = index;
								break;
							}

						// An earlier event on the same file already covers a modify, so the new
						// modify is dropped. Example: create then modify leaves only the create.
						case FileSystemEventType.Modify:
							return; // the historic event survives, ignore the modify event
					}
				}
			}

			// record this event
			m_events.Add(arg);
		}

		public void RecordEventDirModify(string originalPath, string newPath)
		{
		}

		public void RecordEventDirCreate(string path)
		{
		}

		public void RecordEventDirDelete(string path)
		{
			if (string.IsNullOrEmpty(path)) return;
			RecordEvent(new DirDeleteEventArg(path));
		}

		public void RecordEventFileModify(IFile file)
		{
			if (file == null) return;
			RecordEvent(new FileModifyEventArg(file));
		}

		public void RecordEventFileCreate(IFile file)
		{
			if (file == null) return;
			RecordEvent(new FileCreateEventArg(file));
		}

		public void RecordEventFileDelete(string path)
		{
			if (string.IsNullOrEmpty(path)) return;
			RecordEvent(new FileDeleteEventArg(path));
		}

		public void RecordEventFileDelete(IFile file)
		{
			if (file == null) return;
			RecordEvent(new FileDeleteEventArg(file));
		}

		public void RecordEventFileMove(string originalPath, string newPath)
		{
			if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(newPath)) return;
			RecordEvent(new FileMoveEventArg(originalPath, newPath));
		}
		public void RecordEventFileRename(string originalPath, string name)
		{
            if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(name)) return;
			RecordEvent(new FileRenameEventArg(originalPath, name));
		}
		public void RecordEventDirMove(string originalPath, string newPath)
		{
			if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(newPath)) return;
			RecordEvent(new DirMoveEventArg(originalPath, newPath));
		}
		public void RecordEventDirRename(string originalPath, string name)
		{
            if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(name)) return;
			RecordEvent(new DirRenameEventArg(originalPath, name));
		}

		/// <summary>
		/// Null events are ignored. Recording and merging happen under lockObj so concurrent hooks
		/// cannot interleave list edits.
		/// </summary>
		public void RecordEvent(FileSystemEventArg arg)
		{
			if (arg == null) return;
			lock (lockObj)
			{
				InternalRecordEvent(arg);
			}
		}

		/// <summary>
		///   Clear the queue from the first event
		/// </summary>
		/// <param name="front"> the number of events to be purged from the front of the queue </param>
		/// <returns> the size of the queue after clearing </returns>
		public int Clear(int front)
		{
			// Example: with 5 events, Clear(2) leaves 3 and returns 3; Clear(9) empties the queue
			// and returns 0. This method takes lockObj.
			lock (lockObj)
			{
				if (front <= 0)
					return m_events.Count;
				if (front >= m_events.Count)
				{
					m_events.Clear();
					return 0;
				}
				m_events.RemoveRange(0, front);
				return m_events.Count;
			}
		}

		#endregion

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
