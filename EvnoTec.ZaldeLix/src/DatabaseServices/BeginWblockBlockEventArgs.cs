using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for wblock events pertaining to accumulating a collection
  /// for a block definition from a source database, that has a 'From' database
  /// and a blockId as its parameters.
  /// </summary>
  public sealed class BeginWblockBlockEventArgs : EventArgs
  {
    ObjectId m_blockid;
    Database m_from;

    /// <summary>
    /// The parameter order is database then block ID, the reverse of the field order.
    /// </summary>
    internal BeginWblockBlockEventArgs(Database from, ObjectId blockid)

    {
      m_from = from;
      m_blockid = blockid;
    }

    public ObjectId BlockId{ get { return m_blockid; } }
    public Database From{ get { return m_from; } }

  }//BeginWblockBlockEventArgs
}
