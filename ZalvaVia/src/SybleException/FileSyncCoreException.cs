namespace ZalvaVia.SybleException
{
  using ZwBase;
  /// <summary>
  /// external exception of Filesync core
  /// </summary>
  public class FileSyncCoreException : ZwException
  {
    /// <summary>
    /// Only the description and fault level reach the base; the first two base arguments are always
    /// empty strings.
    /// </summary>
    public FileSyncCoreException(string desc, FaultLevel fl)
      : base(string.Empty, string.Empty, desc, fl)
    {
    }
  }
}
