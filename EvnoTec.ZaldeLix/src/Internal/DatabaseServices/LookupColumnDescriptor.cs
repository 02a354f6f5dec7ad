/*
 * Wraps a native lookup column descriptor and exposes its connectable id, flags, property type and
 * units as read/write properties. Every get and set goes straight to a native accessor on the
 * wrapped object, so nothing is cached on the managed side.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbLookupColumnDesc")]
  public class LookupColumnDescriptor : RXObject
  {
    internal LookupColumnDescriptor(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbLookupColumnDesc* GetUnmanagedObject()
    {
      return (ZcDbLookupColumnDesc*) this.UnmanagedObject.ToPointer();
    }

    public unsafe uint ConnectableId
    {
      get
      {
        return Module1.ZcDbLookupColumnDesc_GetConnectableId(this.GetUnmanagedObject());
      }
      set
      {
        Module1.ZcDbLookupColumnDesc_SetConnectableId(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe bool IsInvertible
    {
      get
      {
        return Module1.ZcDbLookupColumnDesc_GetIsInvertible(this.GetUnmanagedObject());
      }
      set
      {
        Module1.ZcDbLookupColumnDesc_SetIsInvertible(this.GetUnmanagedObject(), value);
      }
    }

    public unsafe bool IsOutputColumn
    {
      get
      {
        return Module1.ZcDbLookupColumnDesc_GetIsOutputColumn(this.GetUnmanagedObject());
      }
      set
      {
        Module1.ZcDbLookupColumnDesc_SetIsOutputColumn(this.GetUnmanagedObject(), value);
      }
    }

    /// <summary>
    /// The native type value is narrowed to short on read; the setter passes the short back as it
    /// is.
    /// </summary>
    public unsafe short PropertyType
    {
      get
      {
        return (short) Module1.ZcDbLookupColumnDesc_GetPropertyType(this.GetUnmanagedObject());
      }
      set
      {
        Module1.ZcDbLookupColumnDesc_SetPropertyType(this.GetUnmanagedObject(), value);
      }
    }

    /// <summary>
    /// Units cross between the managed UnitsType and the native descriptor's UnitsType by integer
    /// value, so both enums must keep matching numbers.
    /// </summary>
    public unsafe UnitsType PropertyUnits
    {
      get
      {
        return (UnitsType) Module1.ZcDbLookupColumnDesc_GetPropertyUnits(this.GetUnmanagedObject());
      }
      set
      {
        Module1.ZcDbLookupColumnDesc_SetPropertyUnits(this.GetUnmanagedObject(), (ZcDbBlkParamPropertyDescriptor.UnitsType) ((int) value));
      }
    }
  }
}
