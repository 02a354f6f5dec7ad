/*
 * Calls HandleException on a FailTaskException, or on each FailTaskException nested anywhere
 * inside a flattened AggregateException.
 */
namespace ZalvaVia.FailTask
{
  using System;
  public class FailTaskHandle
  {
    public static void HandleFailTask(Exception e)
    {
      if (e is FailTaskException)
      {
        (e as FailTaskException).HandleException();
      }

      else if (e is AggregateException)
      {
        (e as AggregateException).Flatten().Handle((ex) =>
        {
          if (ex is FailTaskException)
          {
            (ex as FailTaskException).HandleException();
            return true;
          }
          // Returning false leaves the exception unhandled, so Handle rethrows any such exceptions
          // together in a new AggregateException.
          return false;
        });
      }
    }
  }
}
