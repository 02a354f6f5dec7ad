using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for events that have only a database object as their argument.
  /// </summary>
  public sealed class ObjectEventArgs : EventArgs
  {
    DBObject m_dbobject;

    internal ObjectEventArgs(DBObject dbobject)
    {
      m_dbobject = dbobject;
    }

    public DBObject DBObject{ get { return m_dbobject; } }

  }// ObjectEventArgs
}
