using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for xref begin operation events, which take a 'From' database
  /// and a file name as their parameters.
  /// </summary>
  public sealed class XrefBeginOperationEventArgs : EventArgs
  {
    string m_filename;
    Database m_from;

    internal XrefBeginOperationEventArgs(Database from, string filename)
    {
      m_from = from;
      m_filename = filename;
    }
    public string FileName{ get { return m_filename; } }
    public Database From{ get { return m_from; } }
  } // Xref BeginOperation EventArgs
}
