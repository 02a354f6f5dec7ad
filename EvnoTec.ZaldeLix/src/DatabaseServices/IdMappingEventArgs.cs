using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for deepCloneNotice event, which takes an
  /// idMapping as its parameter.
  /// </summary>
  public sealed class IdMappingEventArgs : EventArgs
  {
    IdMapping m_idmapping;

    internal IdMappingEventArgs(IdMapping idmapping)
    {
      m_idmapping = idmapping;
    }

    public IdMapping IdMapping{ get { return m_idmapping; } }

  }//IdMappingEventArgs
}
