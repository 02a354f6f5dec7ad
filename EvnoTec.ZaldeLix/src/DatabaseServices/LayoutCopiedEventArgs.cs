/*
 * Carries a layout copy notification: the original layout's id and name plus the new copy's id and
 * name, all read-only.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class LayoutCopiedEventArgs : EventArgs
  {
    private ObjectId m_id;
    private string m_name;
    private ObjectId m_newid;
    private string m_newname;

    /// <summary>
    /// Parameters come as both ids first and then both names, unlike the field order.
    /// </summary>
    internal LayoutCopiedEventArgs(ObjectId id, ObjectId newid, string name, string newname)
    {
      m_id = id;
      m_name = name;
      m_newid = newid;
      m_newname = newname;
    }

    public ObjectId Id { get { return m_id; } }
    public string Name { get { return m_name; } }
    public ObjectId NewId { get { return m_newid; } }
    public string NewName { get { return m_newname; } }
  }
}
