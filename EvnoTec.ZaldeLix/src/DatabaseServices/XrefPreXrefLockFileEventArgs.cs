/*
 * Carries, ahead of an xref file lock, the id of the block table record involved.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class XrefPreXrefLockFileEventArgs : EventArgs
  {
    ObjectId m_btrId;

    internal XrefPreXrefLockFileEventArgs(ObjectId btrId)
    {
      m_btrId = btrId;
    }

    public ObjectId btrId { get { return m_btrId; } }

  }

}
