/*
 * Exposes native RapidRT render settings as managed properties, with each getter and setter
 * forwarding through GetUnmanagedObject to a static Zcad call. Enum-valued properties are
 * converted by numeric cast in both directions, and their setters pass the returned native status
 * to Interop.Check. The float and int setters call the native setter with no status check.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using Zcad;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRapidRTRenderSettings")]
  public class RapidRTRenderSettings : RenderSettings
  {
    /// <summary>
    /// Returns a null pointer when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDbRapidRTRenderSettings* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRapidRTRenderSettings*) 0L;
      else
        return (ZcDbRapidRTRenderSettings*) this.UnmanagedObject.ToPointer();
    }

    protected internal RapidRTRenderSettings(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    public unsafe float FilterHeight
    {
      get
      {
        return ZcDbRapidRTRenderSettings.getFilterHeight(this.GetUnmanagedObject());
      }
      set
      {
        // No range check is done here; the value reaches native code as given.
        ZcDbRapidRTRenderSettings.setFilterHeight(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe float FilterWidth
    {
      get
      {
        return ZcDbRapidRTRenderSettings.getFilterWidth(this.GetUnmanagedObject());
      }
      set
      {
        ZcDbRapidRTRenderSettings.setFilterWidth(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe RapidRTFilterType FilterType
    {
      get
      {
        return (RapidRTFilterType) ZcDbRapidRTRenderSettings.getFilterType(this.GetUnmanagedObject());
      }
      set
      {
        // The managed and native filter enums are matched by number, so their values must line up.
        // The native status goes through Interop.Check rather than being dropped.
        Interop.Check((int) ZcDbRapidRTRenderSettings.setFilterType(this.GetUnmanagedObject(), (ZcGiFilterType) value));
      }
    }

    public unsafe RapidRTLightingMode LightingModel
    {
      get
      {
        return (RapidRTLightingMode) ZcDbRapidRTRenderSettings.getLightingModel(this.GetUnmanagedObject());
      }
      set
      {
        // Cast by number to the native lighting enum, with the status passed to Interop.Check like
        // FilterType.
        Interop.Check((int) ZcDbRapidRTRenderSettings.setLightingModel(this.GetUnmanagedObject(), (ZcGiLightingMode) value));
      }
    }

    public unsafe int RenderTime
    {
      get
      {
        // Passed through as a plain int in both directions, with no check.
        return ZcDbRapidRTRenderSettings.getRenderTime(this.GetUnmanagedObject());
      }
      set
      {
        ZcDbRapidRTRenderSettings.setRenderTime(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe int RenderLevel
    {
      get
      {
        return ZcDbRapidRTRenderSettings.getRenderLevel(this.GetUnmanagedObject());
      }
      set
      {
        // Like RenderTime, this value is not validated before the native call.
        ZcDbRapidRTRenderSettings.setRenderLevel(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe RapidRTRenderTarget RenderTarget
    {
      get
      {
        return (RapidRTRenderTarget) ZcDbRapidRTRenderSettings.getRenderTarget(this.GetUnmanagedObject());
      }
      set
      {
        // The setter casts to the nested native RenderTarget enum and passes the status to
        // Interop.Check.
        Interop.Check((int) ZcDbRapidRTRenderSettings.setRenderTarget(this.GetUnmanagedObject(), (ZcDbRapidRTRenderSettings.RenderTarget) value));
      }
    }
  }
}
