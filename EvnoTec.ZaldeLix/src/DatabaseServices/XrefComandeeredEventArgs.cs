/*
 * Carries a commandeered-xref notification with the source database and an object id, both
 * read-only.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class XrefComandeeredEventArgs : EventArgs
  {
    Database m_from;
    ObjectId m_id;

    internal XrefComandeeredEventArgs(Database from, ObjectId id)
    {
      m_from = from;
      m_id = id;
    }
    public Database From{ get { return m_from; } }
    public ObjectId Id{ get { return m_id; } }
  }
}
