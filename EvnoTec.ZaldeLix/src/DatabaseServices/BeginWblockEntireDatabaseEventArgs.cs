using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for wblock events that only have a 'From' database as their argument.
  /// </summary>
  public sealed class BeginWblockEntireDatabaseEventArgs : EventArgs
  {
    Database m_from;

    internal BeginWblockEntireDatabaseEventArgs(Database from)
    {
      m_from = from;
    }

    public Database From { get { return m_from; } }

  }// BeginWblockEntireDatabaseEventArgs
}
