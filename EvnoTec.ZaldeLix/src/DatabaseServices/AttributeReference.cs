/*
 * Wraps a native ZcDbAttribute object as a DBText subclass and exposes its flags and field length
 * as properties. Each accessor gets the typed native pointer from GetUnmanagedObject and passes it
 * to a NativeAttribute function. Each setter hands the returned status, cast to int, to
 * Interop.Check. Ownership of the native object is decided by the autoDelete flag given to the
 * base constructor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbAttribute")]
  public class AttributeReference : DBText
  {
    /// <summary>
    /// The U1 marshaling marks autoDelete as a one-byte bool for native callers; both arguments go
    /// unchanged to DBText.
    /// </summary>
    internal AttributeReference(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
    internal unsafe ZcDbAttribute* GetUnmanagedObject()
    {
      // Both sides are cast to DisposableWrapper, so any equality operator that type defines is
      // used instead of the plain reference check; when it reports null, a null pointer is
      // returned.
      if ((EvnoTec.ZaldeLix.Runtime.DisposableWrapper)null == (EvnoTec.ZaldeLix.Runtime.DisposableWrapper)this)
      {
        return null;
      }
      global::System.IntPtr a = this.UnmanagedObject;
      // UnmanagedObject is reinterpreted as a ZcDbAttribute pointer, so the base object must wrap
      // that native type.
      return (ZcDbAttribute*)a.ToPointer();
    }
    /// <summary>
    /// Category groups the property under that heading in a PropertyGrid; it does not change
    /// behavior.
    /// </summary>
    [System.ComponentModel.Category("Misc")]
    public unsafe bool IsConstant
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.IsConstant(GetUnmanagedObject());
      }
    }
    [System.ComponentModel.Category("Misc")]
    public unsafe int FieldLength
    {
      get
      {
        return NativeAttribute.GetFieldLength(GetUnmanagedObject());
      }
      set
      {
        // The int is narrowed to UInt16 before the native call; in the default unchecked context
        // 70000 becomes 4464 and -1 becomes 65535.
        EvnoTec.ZaldeLix.Runtime.Interop.Check((int)NativeAttribute.SetFieldLength(GetUnmanagedObject(), (System.UInt16)value));
      }
    }
    [System.ComponentModel.Category("Misc")]
    public unsafe bool Invisible
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.IsInvisible(GetUnmanagedObject());
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        EvnoTec.ZaldeLix.Runtime.Interop.Check((int)NativeAttribute.SetInvisible(GetUnmanagedObject(), value));
      }
    }
    public unsafe bool IsMTextAttribute
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.IsMTextAttribute(GetUnmanagedObject());
      }
    }
    [System.ComponentModel.Category("Geometry")]
    public unsafe bool LockPositionInBlock
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.GetLockPositionInBlock(GetUnmanagedObject());
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        EvnoTec.ZaldeLix.Runtime.Interop.Check((int)NativeAttribute.SetLockPositionInBlock(GetUnmanagedObject(), value));
      }
    }
    [System.ComponentModel.Category("Misc")]
    public unsafe bool IsPreset
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.IsPreset(GetUnmanagedObject());
      }
    }
    [System.ComponentModel.Category("Misc")]
    public unsafe bool IsVerifiable
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return NativeAttribute.IsVerifiable(GetUnmanagedObject());
      }
    }
  }
}
