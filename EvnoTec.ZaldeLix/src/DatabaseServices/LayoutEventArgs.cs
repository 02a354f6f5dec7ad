/*
 * Carries a layout notification that holds the layout's object id and its name, both read-only.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class LayoutEventArgs : EventArgs
  {
    private ObjectId m_id;
    private string m_name;

    internal LayoutEventArgs(ObjectId id, string name)
    {
      m_id = id;
      m_name = name;
    }

    public ObjectId Id { get { return m_id; } }
    public string Name { get { return m_name; } }
  }
}
