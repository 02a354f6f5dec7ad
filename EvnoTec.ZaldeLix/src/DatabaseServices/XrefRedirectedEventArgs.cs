/*
 * Carries an xref redirection as a pair of object ids.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class XrefRedirectedEventArgs : EventArgs
  {
    ObjectId m_newid;
    ObjectId m_oldid;

    /// <summary>
    /// The new id comes first and the old id second; swapping them reverses the reported
    /// redirection.
    /// </summary>
    internal XrefRedirectedEventArgs(ObjectId newid, ObjectId oldid)
    {
      m_newid = newid;
      m_oldid = oldid;
    }
    public ObjectId NewId { get { return m_newid; } }
    public ObjectId OldId { get { return m_oldid; } }
  }
}
