using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for wblock events related to pulling selected entities
  /// from a database. The two parameters are the 'From' database
  /// and an insertion point (first point pulled from user's selection).
  /// </summary>
  public sealed class BeginWblockSelectedObjectsEventArgs : EventArgs
  {
    Database m_from;
    Point3d m_insertionpoint;

    /// <summary>
    /// The point is a value type, so the stored copy does not change afterwards.
    /// </summary>
    internal BeginWblockSelectedObjectsEventArgs(Database from, Point3d insertionpoint)
    {
      m_from = from;
      m_insertionpoint = insertionpoint;
    }

    public Database From{ get { return m_from; } }
    public Point3d InsertionPoint{ get { return m_insertionpoint; } }

  }// BeginWblockSelectedObjectsEventArgs
}
