using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for insert events that only have a 'From' database as their argument.
  /// </summary>
  public sealed class BeginInsertEventArgs : EventArgs
  {
    Database m_from;

    internal BeginInsertEventArgs(Database from)
    {
      m_from = from;
    }

    public Database From { get { return m_from; } }

  }//BeginInsertEventArgs
}
