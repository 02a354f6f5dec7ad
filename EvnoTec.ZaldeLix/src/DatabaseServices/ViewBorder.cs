using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native view border
  /// </summary>
  [Wrapper("AcDbViewBorder")]
  public class ViewBorder : Entity
  {
    /// <summary>
    /// ShadedPPI
    /// </summary>
    public unsafe uint ShadedDPI
    {
      get
      {
        // The property name says DPI, but the value comes from the native PPI getter unchanged.
        return Interop.Dbg.ViewBorder_GetShadedPPI(GetUnmanagedObject());
      }
    }

    /// <summary>
    /// Scale of the View
    /// </summary>
    public unsafe double Scale
    {
      get
      {
        // Read only; every getter here queries the native border on each access and caches
        // nothing.
        return Interop.Dbg.ViewBorder_GetScale(GetUnmanagedObject());
      }
    }

    /// <summary>
    /// Rotation angle of the View
    /// </summary>
    public unsafe double RotationAngle
    {
      get
      {
        return Interop.Dbg.ViewBorder_GetRotationAngle(GetUnmanagedObject());
      }
    }

    /// <summary>
    /// IsFirstAngleProjection
    /// </summary>
    public unsafe bool IsFirstAngleProjection
    {
      get
      {
        return Interop.Dbg.ViewBorder_GetIsFirstAngleProjection(GetUnmanagedObject());
      }
    }

    /// <summary>
    /// Width of the View border
    /// </summary>
    public unsafe double Width
    {
      get
      {
        return Interop.Dbg.ViewBorder_GetWidth(GetUnmanagedObject());
      }
    }

    /// <summary>
    /// Height of the View border
    /// </summary>
    public unsafe double Height
    {
      get
      {
        return Interop.Dbg.ViewBorder_GetHeight(GetUnmanagedObject());
      }
    }

    protected internal ViewBorder(IntPtr unmanagedPointer,
      bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    public unsafe SourceType GetSourceType()
    {
      // The native integer is cast straight to the enum, so values with no matching member pass
      // through unchecked.
      return (SourceType)Interop.Dbg.ViewBorder_GetSourceType(GetUnmanagedObject());
    }

    public unsafe ViewStyleType GetViewStyleType()
    {
      // Same direct cast as for the source type; the enum values must match the native numbering.
      return (ViewStyleType)Interop.Dbg.ViewBorder_GetViewStyleType(GetUnmanagedObject());
    }

    /// <summary>
    /// Unchecked cast of the wrapped handle to the native view border; every property above depends
    /// on it.
    /// </summary>
    internal unsafe ZcDbViewBorder* GetUnmanagedObject()
    {
      var ptr = (ZcDbViewBorder*)UnmanagedObject.ToPointer();
      return ptr;
    }
  }
}
