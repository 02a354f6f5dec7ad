/*
 * Wraps a native point-cloud definition: each member gets the native pointer from
 * GetUnmanagedObject and forwards it to the matching static Zcad call, so the managed object keeps
 * no state of its own beyond the pointer held by its DBObject base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;
using ErrorStatus = EvnoTec.ZaldeLix.Runtime.ErrorStatus;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbPointCloudDefEx")]
  public class PointCloudDefEx : DBObject
  {
    protected internal PointCloudDefEx(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the base UnmanagedObject handle as the native definition type. If the
    /// DisposableWrapper comparison reports this wrapper as null, a null pointer is returned and
    /// passed on to the native call as it is.
    /// </summary>
    internal unsafe ZcDbPointCloudDefEx* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPointCloudDefEx*) 0L;
      else
        return (ZcDbPointCloudDefEx*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Static, so it needs no instance; the value comes straight from the native class.
    /// </summary>
    public static int classVersion()
    {
      return ZcDbPointCloudDefEx.classVersion();
    }

    /// <summary>
    /// The result is marshalled as a one-byte value. The native status is first collapsed into a
    /// byte and only then into the returned bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool load()
    {
      byte ret;
      if ((ErrorStatus) 0 != ZcDbPointCloudDefEx.load(this.GetUnmanagedObject()))
        ret = (byte) 1;
      else
        ret = (byte) 0;
      if ((int) ret != 0)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Marshalled the same way as load, with the same status-to-byte-to-bool conversion.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool unload()
    {
      byte ret;
      if ((ErrorStatus) 0 != ZcDbPointCloudDefEx.unload(this.GetUnmanagedObject()))
        ret = (byte) 1;
      else
        ret = (byte) 0;
      if ((int) ret != 0)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Read from native code on every access; nothing is cached on the managed side.
    /// </summary>
    public unsafe int EntityCount
    {
      get
      {
        return ZcDbPointCloudDefEx.entityCount(this.GetUnmanagedObject(), 0L);
      }
    }
  }
}
