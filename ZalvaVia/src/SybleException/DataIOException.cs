/*
 * Reports at Error level that either device was disconnected during synchronization, or that the
 * destination device is full.
 */
namespace ZalvaVia.SybleException
{
  using ZwBase;

  public class DataIOException : FileSyncCoreException
  {
    public DataIOException(string source, string dest)
      : base( string.Format(
       "storage device: \"{0}\" or \"{1}\" was disconnected while synchornizeing or device: \"{2}\" is full",
        source, dest, dest),
        FaultLevel.Error)
    {
    }
  }
}
