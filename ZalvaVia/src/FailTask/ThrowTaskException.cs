/*
 * A failure exception tied to a sync task whose HandleException override does nothing when called.
 */
using ZalvaVia.SyncTask;
using ZalvaVia.Device;

namespace ZalvaVia.FailTask
{
    public class ThrowTaskException : FailTaskException
    {
        public ThrowTaskException(ISyncTask task, string message)
            : base(task, message)
        { }

        public override void HandleException()
        { }
    }
}
