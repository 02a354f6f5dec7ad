/*
 * Exposes a native point-cloud entity to managed code: cropping boundaries, region and scan
 * visibility, stylization, and elevation or intensity display ranges all pass through
 * GetUnmanagedObject to static Zcad calls, so every read reflects the native state at that moment.
 * Crops and items cross the boundary through helper types: PointCloudCrop.GetCropUnmanagedObj
 * hands a crop in, and PointCloudCrop.Create and PointCloudItem wrap native results coming out.
 * Cropping boundaries are reached by index, so getCroppingCount bounds the index given to
 * getPointCloudCropping. Enum properties are cast by number between the managed and native enums.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;
using ErrorStatus = EvnoTec.ZaldeLix.Runtime.ErrorStatus;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PointCloudEx>))]
  [Wrapper("ZcDbPointCloudEx")]
  public class PointCloudEx : Entity
  {
    protected internal PointCloudEx(IntPtr unmanagedObjptr, bool autoDelete) : base(unmanagedObjptr, autoDelete)
    {
    }

    /// <summary>
    /// Forwards the crop's native object to the entity. No status is returned, so a native failure
    /// is not reported to the caller.
    /// </summary>
    public unsafe void addCroppingBoundary(PointCloudCrop cropping)
    {
      ZcDbPointCloudEx.addCroppingBoundary(this.GetUnmanagedObject(), cropping.GetCropUnmanagedObj());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool clearCropping()
    {
      // Returns true only when the native status is 0. Any other status becomes false instead of
      // an exception.
      return (ErrorStatus) 0 == ZcDbPointCloudEx.clearCropping(this.GetUnmanagedObject());
    }

    public unsafe PointCloudItem findRegionItem(int regionId)
    {
      // Each call builds a new PointCloudItem from the native item pointer, so two lookups of the
      // same regionId give two distinct managed objects.
      return new PointCloudItem(ZcDbPointCloudEx.findRegionItem(this.GetUnmanagedObject(), regionId));
    }

    public unsafe int getCroppingCount()
    {
      return ZcDbPointCloudEx.getCroppingCount(this.GetUnmanagedObject());
    }

    public unsafe PointCloudCrop getPointCloudCropping(int index)
    {
      // The native crop pointer is wrapped in an IntPtr for PointCloudCrop.Create. The index is
      // not checked here, so callers should keep it between 0 and getCroppingCount() - 1.
      return PointCloudCrop.Create(new IntPtr((void*) ZcDbPointCloudEx.getCropping(this.GetUnmanagedObject(), index)));
    }

    public unsafe List<PointCloudItem> getPointCloudDataList()
    {
      // The native item array pointer is turned into a new managed List by
      // PointCloudItem.CreatePointCloudDataItemCollection.
      return PointCloudItem.CreatePointCloudDataItemCollection(ZcDbPointCloudEx.getPointCloudDataList(this.GetUnmanagedObject()));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool removeLastCropping()
    {
      // Success is reported the same way as clearCropping: true only for native status 0.
      return (ErrorStatus) 0 == ZcDbPointCloudEx.removeLastCropping(this.GetUnmanagedObject());
    }

    /// <summary>
    /// Both flags are forwarded as given and marshalled as one-byte booleans.
    /// </summary>
    public unsafe void setAllRegionsVisibility([MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool incudeUnassigned)
    {
      ZcDbPointCloudEx.setAllRegionsVisibility(this.GetUnmanagedObject(), visible, incudeUnassigned);
    }

    public unsafe void setAllScansVisibility([MarshalAs(UnmanagedType.U1)] bool visible)
    {
      ZcDbPointCloudEx.setAllScansVisibility(this.GetUnmanagedObject(), visible);
    }

    /// <summary>
    /// Changes one region only; setAllRegionsVisibility covers every region in a single call.
    /// </summary>
    public unsafe void setRegionVisibility(int regionld, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
      ZcDbPointCloudEx.setRegionVisibility(this.GetUnmanagedObject(), regionld, visible);
    }

    internal unsafe ZcDbPointCloudEx* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPointCloudEx*) 0L;
      else
        return (ZcDbPointCloudEx*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Hides the inherited member with new but returns base.GeomExtents unchanged, so reading it
    /// through either type gives the same value.
    /// </summary>
    public new Extents3d GeomExtents
    {
      get
      {
        return base.GeomExtents;
      }
    }

    public unsafe PointCloudStylizationType Stylization
    {
      get
      {
        // The native stylization value is cast to the managed enum by number, so both enums must
        // keep matching numeric values.
        return (PointCloudStylizationType) ZcDbPointCloudEx.getStylization(this.GetUnmanagedObject());
      }
      set
      {
        ZcDbPointCloudEx.setStylization(this.GetUnmanagedObject(), (ZcDbPointCloudEx.StylizationType) value);
      }
    }

    public unsafe PointCloudDispOptionOutOfRange ElevationOutOfRangeBehavior
    {
      get
      {
        // Cast by number in both directions, like Stylization.
        return (PointCloudDispOptionOutOfRange) ZcDbPointCloudEx.getElevationOutOfRangeBehavior(this.GetUnmanagedObject());
      }
      set
      {
        ZcDbPointCloudEx.setElevationOutOfRangeBehavior(this.GetUnmanagedObject(), (ZcDbPointCloudEx.DispOptionOutOfRange) value);
      }
    }

    public unsafe Tuple<double, double> MinMaxElevation
    {
      get
      {
        // Built from two separate native reads: the minimum becomes Item1 and the maximum becomes
        // Item2.
        return new Tuple<double, double>(ZcDbPointCloudEx.getMinElevation(this.GetUnmanagedObject()), ZcDbPointCloudEx.getMaxElevation(this.GetUnmanagedObject()));
      }
      set
      {
        // Item1 is sent as the minimum and Item2 as the maximum in one native call; the order of
        // the two is not checked here.
        ZcDbPointCloudEx.setMinMaxElevation(this.GetUnmanagedObject(), value.Item1, value.Item2);
      }
    }

    public unsafe PointCloudDispOptionOutOfRange IntensityOutOfRangeBehavior
    {
      get
      {
        return (PointCloudDispOptionOutOfRange) ZcDbPointCloudEx.getIntensityOutOfRangeBehavior(this.GetUnmanagedObject());
      }
      set
      {
        ZcDbPointCloudEx.setIntensityOutOfRangeBehavior(this.GetUnmanagedObject(), (ZcDbPointCloudEx.DispOptionOutOfRange) value);
      }
    }

    public unsafe Tuple<int, int> MinMaxIntensity
    {
      get
      {
        // Same layout as MinMaxElevation, with int bounds: the minimum is Item1 and the maximum is
        // Item2.
        return new Tuple<int, int>(ZcDbPointCloudEx.getMinIntensity(this.GetUnmanagedObject()), ZcDbPointCloudEx.getMaxIntensity(this.GetUnmanagedObject()));
      }
      set
      {
        ZcDbPointCloudEx.setMinMaxIntensity(this.GetUnmanagedObject(), value.Item1, value.Item2);
      }
    }

    /// <summary>
    /// Read-only: this wrapper has no setter, and the flag is marshalled as one byte.
    /// </summary>
    public unsafe bool Locked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return ZcDbPointCloudEx.isLockScan(this.GetUnmanagedObject());
      }
    }
  }
}
