/*
 * Carries a layout rename notification with the layout's id, its previous name and its new name.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class LayoutRenamedEventArgs : EventArgs
  {
    private ObjectId m_id;
    private string m_name;
    private string m_newname;

    /// <summary>
    /// Name holds the old name and NewName the new one, in that parameter order.
    /// </summary>
    internal LayoutRenamedEventArgs(ObjectId id, string name, string newname)
    {
      m_id = id;
      m_name = name;
      m_newname = newname;
    }

    public ObjectId Id { get { return m_id; } }
    public string Name { get { return m_name; } }
    public string NewName { get { return m_newname; } }

  }
}
