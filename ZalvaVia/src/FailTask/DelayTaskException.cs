/*
 * Delays failure handling: HandleException blocks the caller until a one-shot timer fires, and the
 * timer callback runs the base feedback before it releases the wait.
 */
#region Using Derivatives

using System;
using System.Threading;

using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.FailTask
{
	/// <summary>
	///   Delayed task
	/// </summary>
	public class DelayTaskException : FailTaskException
	{
		#region Member Variables

		private int _miliSeconds;

		#endregion

		#region Constructors/Destructors

		public DelayTaskException(int milliSeconds, ISyncTask task, string message)
			: base(task, message)
		{
			// A zero or negative delay leaves the field at 0, so the timer fires at once.
			if (milliSeconds > 0) _miliSeconds = milliSeconds;
		}

		#endregion

		#region Operations

		public override void HandleException()
		{
			using (var autoEvent = new AutoResetEvent(false))
			{
				var timer = new Timer(o => { DelayTaskHandling();
				                             autoEvent.Set(); }, null, _miliSeconds, -1);
				autoEvent.WaitOne(); // Wait for the timer to expire.
				// Keeps the timer referenced until the wait ends, so it is not collected before
				// its callback runs.
				GC.KeepAlive(timer);
			}
		}

		private void DelayTaskHandling()
		{
			base.HandleException();
		}

		#endregion
	}
}
