/*
 * Carries a failed sync task. HandleException returns that task to its own device through
 * FeedBackFailedTask, and does nothing when the task or its device is null.
 */
#region Using Derivatives

using System;

using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.FailTask
{
	public class FailTaskException : Exception
	{
		#region Member Variables

		protected ISyncTask failTask;

		#endregion

		#region Constructors/Destructors

		public FailTaskException(ISyncTask task, string message)
			: base(message)
		{
			failTask = task;
		}

		#endregion

		#region Operations

		public virtual void HandleException()
		{
			if (failTask == null) return;
			if (failTask.Device != null) failTask.Device.FeedBackFailedTask(failTask);
		}

		#endregion
	}
}
