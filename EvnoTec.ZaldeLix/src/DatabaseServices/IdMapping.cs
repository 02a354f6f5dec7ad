using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;
using ZcDbObjectIdAPI;
using ZcDbObjectId = System.IntPtr; //IntegralAPI.ZdbObjectId
using static global::Module1;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Wraps the Ze_IdMapping structure.  Class is defined as sealed, assumes that
  /// the underlying implementation has exposed IEnumerable as part of the interface.
  /// </summary>
  [Wrapper("ZcDbIdMapping")]
  public sealed partial class IdMapping : RXObject, IEnumerable
  {
    /// <summary>
    /// When autoDelete is true, this wrapper owns the native mapping and frees it on disposal.
    /// </summary>
    internal IdMapping(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcDbIdMapping* GetUnmanagedObject()
    {
      if( null == this )
        return null;
      return (ZcDbIdMapping*) UnmanagedObject.ToPointer();
    }

    public unsafe IEnumerator GetEnumerator()
    {
      // The iterator is first allocated as raw native memory and then constructed in place over
      // this mapping.
      ZcDbIdMappingIter* obj = (ZcDbIdMappingIter*)ZcRxObject.operator_new((UIntPtr)sizeof(ZcDbIdMappingIter));
      ZcDbIdMappingIter* iter;
      // The flag stays true only if construction throws, so the finally block frees the raw
      // allocation just in that case.
      bool createFailed = true;
      try
      {
        if (null != (IntPtr)obj)
        {
          iter = IdMappingIter.idMappingIter_new_ZcDbIdMapping(obj, GetUnmanagedObject());
          createFailed = false;
        }
        else
        {
          // If allocation returns null, the enumerator wraps a zero pointer instead of throwing
          // here.
          iter = null;
          createFailed = false;
        }
      }
      finally
      {
        if (createFailed)
        {
          ZcRxObject.operator_delete(obj);
        }
      }

      // We have to use autoDelete here to delete the unmanaged iterator.
      // Because when the c# exception occurs,the first try-finally can not delete
      // the unmanaged iterator if we create a new IdMappingEnumerator failed.
      return new IdMappingEnumerator(new IntPtr(iter), true);

    }

    public unsafe DeepCloneType DeepCloneContext
    {
      get
      {
        return (DeepCloneType)IdMapping_get_deepCloneContext(this.GetUnmanagedObject());
      }
    }

    /// <summary>
    /// The value must wrap a live native database, because its pointer is passed on as is. A
    /// nonzero native status becomes an exception through Interop.Check.
    /// </summary>
    public unsafe Database DestinationDatabase
    {
      set
      {
         Interop.Check(IdMapping_set_destinationDb(this.GetUnmanagedObject(), value.GetUnmanagedObject()));
      }
    }

    public unsafe DuplicateRecordCloning DuplicateRecordCloning
    {
      get
      {
        return (DuplicateRecordCloning)IdMapping_get_isDRCMode(this.GetUnmanagedObject());
      }
    }
  }
}
