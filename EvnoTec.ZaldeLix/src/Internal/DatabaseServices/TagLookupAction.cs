/*
 * Managed TagAction subclass over a native lookup action, adding read-only counts of input
 * columns, output columns and rows.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using static global::Module1;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for ZcDbTagLookupAction
  /// </summary>
  [Wrapper("ZcDbTagLookupAction")]
  public partial class TagLookupAction : TagAction
  {
    internal TagLookupAction(System.IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// The cast reinterprets the base pointer without checking its type.
    /// </summary>
    internal unsafe ZcDbTagLookupAction* GetUnmanagedObject()
    {
      return (ZcDbTagLookupAction*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Each count is fetched from the native object on every access; none is stored on the managed
    /// side.
    /// </summary>
    public unsafe int NumberOfInputColumns{get{ return ZcDbTagLookupAction_numberOfInputColumns(GetUnmanagedObject()); }}
    public unsafe int NumberOfOutputColumns{get{return ZcDbTagLookupAction_numberOfOutputColumns(GetUnmanagedObject());}}
    public unsafe int NumberOfRows{get{return ZcDbTagLookupAction_numberOfRows(GetUnmanagedObject());}}

  }
}
