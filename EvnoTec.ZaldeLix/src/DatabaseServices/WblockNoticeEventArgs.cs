using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for wblockNotice event, which takes a 'To' database as its argument.
  /// </summary>
  public sealed class WblockNoticeEventArgs : EventArgs
  {
    Database m_to;

    internal WblockNoticeEventArgs(Database to)
    {
      m_to = to;
    }

    public Database To{ get { return m_to; } }

  } //WblockNoticeEventArgs
}
