/*
 * Carries a plot style table change with an object id and a name, both read-only.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed class PlotStyleTableChangedEventArgs : EventArgs
  {
    private ObjectId m_id;
    private string m_name;

    internal PlotStyleTableChangedEventArgs(ObjectId id, string name)
    {
      m_id = id;
      m_name = name;
    }

    public ObjectId Id { get { return m_id; } }
    /// <summary>
    /// Returns the name passed to the constructor.
    /// </summary>
    public string NewName { get { return m_name; } }
  }
}
