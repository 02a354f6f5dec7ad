/*
 * Wraps a native lookup action and exposes its input column, output column and row counts as
 * read-only properties backed by native calls.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockLookupAction")]
  public class BlockLookupAction : BlockAction
  {
    internal BlockLookupAction(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockLookupAction* GetUnmanagedObject()
    {
      return (ZcDbBlockLookupAction*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Each of these three counts is fetched from the native object on every access and cast to
    /// int, so nothing is cached on the managed side.
    /// </summary>
    public unsafe int NumberOfInputColumns
    {
      get
      {
        return (int) Module1.ZcDbBlockLookupAction_NumberOfInputColumns(this.GetUnmanagedObject());
      }
    }

    public unsafe int NumberOfOutputColumns
    {
      get
      {
        return (int) Module1.ZcDbBlockLookupAction_NumberOfOutputColumns(this.GetUnmanagedObject());
      }
    }

    public unsafe int NumberOfRows
    {
      get
      {
        return (int) Module1.ZcDbBlockLookupAction_NumberOfRows(this.GetUnmanagedObject());
      }
    }
  }
}
