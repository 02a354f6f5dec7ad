using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for events that have a database object and an erased flag as their arguments.
  /// </summary>
  public sealed class ObjectErasedEventArgs:EventArgs
  {
    /// <summary>
    /// The object is stored together with a flag that tells whether it was erased or unerased.
    /// </summary>
    DBObject m_dbobject;
    bool m_erased;

    /// <summary>
    /// The flag is marshalled as one byte to match the native boolean.
    /// </summary>
    internal ObjectErasedEventArgs(DBObject dbobject, [MarshalAs(UnmanagedType.U1)]bool erased)
    {
      m_dbobject = dbobject;
      m_erased = erased;
    }

    public DBObject DBObject{ get { return m_dbobject; } }
    public bool Erased{ [return: MarshalAs(UnmanagedType.U1)] get { return m_erased; } }

  }// ObjectErasedEventArgs
}
