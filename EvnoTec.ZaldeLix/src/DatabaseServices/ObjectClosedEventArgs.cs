using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for events that have only an object id as their argument.
  /// </summary>
  public sealed class ObjectClosedEventArgs:EventArgs
  {
    ObjectId m_id;

    internal ObjectClosedEventArgs(ObjectId id)
    {
      m_id = id;
    }

    public ObjectId Id { get { return m_id; } }

  }// ObjectClosedEventArgs
}
