using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for beginWblock events that have a 'From' database and an idMapping as parameters.
  /// </summary>
  public sealed class BeginWblockObjectsEventArgs : EventArgs
  {
    Database m_from;
    IdMapping m_idmapping;

    internal BeginWblockObjectsEventArgs(Database from, IdMapping idmapping)
    {
      m_from = from;
      m_idmapping = idmapping;
    }
    public Database From{ get { return m_from; } }
    public IdMapping IdMapping{ get { return m_idmapping; } }

  } // BeginWblockObjectsEventArgs
}
