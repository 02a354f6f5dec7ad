/*
 * Keeps up to sMaxShowPath (five) non-empty paths from a queue of failed sync tasks, in queue
 * order. Handle passes this object to the handlers that SyncHandleHelper has registered for its
 * type.
 */
#region Using Derivatives

using System.Collections.Generic;

using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.Info
{
	/// <summary>
	///   The failed task info class, using the communication between device and task
	/// </summary>
	public class FailedTaskInformation : ISyncInfoHandle
	{
		#region Member Variables

		public static readonly int sMaxShowPath = 5;

		private string[] m_failPath;

		#endregion

		#region Constructors/Destructors

		public FailedTaskInformation(Queue<ISyncTask> failedQueue)
		{
			// The array is sized from the queue count, so null tasks or empty paths leave trailing
			// null slots. For example, three tasks with one empty path give [p1, p2, null].
			m_failPath = new string[
				failedQueue.Count > sMaxShowPath ? sMaxShowPath : failedQueue.Count];

			int count = 0;
			string path;
			foreach (ISyncTask task in failedQueue)
			{
				if (null == task) continue;
				path = task.Path;
				if (string.IsNullOrEmpty(path)) continue;
				m_failPath[count++] = path;
				if (count >= m_failPath.Length) break;
			}
		}

		#endregion

		#region Operations

		public string[] FailedPath
		{
			get { return m_failPath; }
		}

		public void Handle(object o)
		{
			SyncHandleHelper.Handle(this, this);
		}

		#endregion
	}
}
