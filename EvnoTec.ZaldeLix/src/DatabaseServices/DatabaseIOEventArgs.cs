using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Arg type for database IO events.
  /// </summary>
  public sealed class DatabaseIOEventArgs : EventArgs
  {
    string m_filename;

    internal DatabaseIOEventArgs(string filename)
    {
      m_filename = filename;
    }

    public string FileName { get { return m_filename; } }

  }//DatabaseIOEventArgs
}
