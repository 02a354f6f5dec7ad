/*
 * Carries an xref subcommand notification: the operation, the block table record ids, their names
 * and their paths. The vetoable subclass adds a writable abort flag that starts false, so a
 * handler can record a request to stop the operation.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public class XrefSubCommandEventArgs : EventArgs
  {
    ObjectIdCollection m_btrIds;
    string[] m_btrNames;
    string[] m_paths;
    XrefOperation m_xrefOp;

    /// <summary>
    /// Stores the collection and the arrays as given, without checking for null or checking that
    /// their lengths agree.
    /// </summary>
    internal XrefSubCommandEventArgs(XrefOperation op, ObjectIdCollection btrIds, string[] btrNames, string[] paths)
    {
      m_btrIds = btrIds;
      m_btrNames = btrNames;
      m_paths = paths;
      m_xrefOp = op;
    }

    public ObjectIdCollection btrIds { get { return m_btrIds; } }
    public string[] btrNames { get { return m_btrNames; } }
    public string[] paths { get { return m_paths; } }
    public XrefOperation xrefOp { get { return m_xrefOp; } }
  }

  public sealed class XrefVetoableSubCommandEventArgs : XrefSubCommandEventArgs
  {
    bool m_bAbortOp;

    internal XrefVetoableSubCommandEventArgs(XrefOperation op, ObjectIdCollection btrIds, string[] btrNames, string[] paths)
      : base(op, btrIds, btrNames, paths)
    {
      m_bAbortOp = false;
    }

    /// <summary>
    /// The value a handler sets here is kept and read back by the getter; both accessors marshal it
    /// as one byte.
    /// </summary>
    public bool abortOp
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bAbortOp; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_bAbortOp = value; }
    }

  }

}
