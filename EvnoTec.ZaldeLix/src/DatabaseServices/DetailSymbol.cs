/*
 * Wraps a native detail symbol entity so managed code can ask whether one of its properties is
 * overridden. The query goes through the typed native pointer that GetUnmanagedObject derives from
 * the wrapper's stored handle.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native detail symbol
  /// </summary>
  [Wrapper("AcDbDetailSymbol")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.DetailSymbol, acdbmgd]], acdbmgd")]
  public class DetailSymbol : Entity
  {
    /// <summary>
    /// Reinterprets the stored handle as a detail symbol pointer, without checking its type.
    /// </summary>
    internal unsafe ZcDbDetailSymbol* GetUnmanagedObject()
    {
      var ptr = (ZcDbDetailSymbol*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal DetailSymbol(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

    /// <summary>
    /// Returns whether the given property is overridden
    /// </summary>
    public unsafe bool IsOverriddenProperty(DetailSymbolOverriddenProperty propertyToCheck)
    {
      // The enum value reaches the native query unchanged.
      return Interop.Dbg.DetailSymbol_IsOverriddenProperty(GetUnmanagedObject(), propertyToCheck);
    }
  }
}
