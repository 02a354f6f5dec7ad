/*
 * Wraps a native render settings object and is the base class for RapidRTRenderSettings. Its only
 * property, IsPredefined, reads and writes a native flag through GetUnmanagedObject.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRenderSettings")]
  public class RenderSettings : DBObject
  {
    /// <summary>
    /// Derived classes define their own GetUnmanagedObject for their native type; this one returns
    /// the base settings type.
    /// </summary>
    internal unsafe ZcDbRenderSettings* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRenderSettings*) 0L;
      else
        return (ZcDbRenderSettings*) this.UnmanagedObject.ToPointer();
    }

    protected internal RenderSettings(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe bool IsPredefined
    {
      // The flag is marshalled as a single byte in both directions, and the setter does no status
      // check.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return ZcDbRenderSettings.isPredefined(this.GetUnmanagedObject());
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        ZcDbRenderSettings.setIsPredefined(this.GetUnmanagedObject(), value);
      }
    }
  }
}
