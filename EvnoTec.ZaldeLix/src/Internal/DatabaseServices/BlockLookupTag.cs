/*
 * Wraps a native block lookup tag as a Block1PointTag subclass with a typed pointer accessor.
 */
using System;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  [Wrapper("ZcDbBlockLookupTag")]
  public class BlockLookupTag : Block1PointTag
  {
    internal BlockLookupTag(System.IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the base pointer as ZcDbBlockLookupTag without any type check.
    /// </summary>
    internal unsafe ZcDbBlockLookupTag* GetUnmanagedObject()
    {
      return (ZcDbBlockLookupTag*)UnmanagedObject.ToPointer();
    }
  }
}
