/*
 * Wraps a native section symbol entity and exposes its list of section points and its
 * half-section, view-direction and scale settings. Each member reads or writes through the typed
 * pointer from GetUnmanagedObject, so the managed side caches nothing and every access reaches the
 * native object.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
 /// <summary>
 /// Managed wrapper for the native section symbol
 /// </summary>
  [Wrapper("AcDbSectionSymbol")]
  public class SectionSymbol : Entity
  {
    internal unsafe ZcDbSectionSymbol* GetUnmanagedObject()
    {
      var ptr = (ZcDbSectionSymbol*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal SectionSymbol(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

    /// <summary>
    /// Each call builds a fresh, empty collection and has the native side fill it through that
    /// collection's own pointer, so every call returns a new collection.
    /// </summary>
    public unsafe Point3dCollection GetSectionPoints()
    {
      var points = new Point3dCollection();
      Interop.Dbg.SectionSymbol_GetSectionPoints(GetUnmanagedObject(), points.GetUnmanagedObject());
      return points;
    }

    /// <summary>
    /// The index reaches the native call with no range check here; the returned status goes to
    /// Interop.Check.
    /// </summary>
    public unsafe void RemoveSectionPointAt(int index)
    {
      Interop.Check(Interop.Dbg.SectionSymbol_RemoveSectionPointAt(GetUnmanagedObject(), index));
    }

    public unsafe void SetSectionPoints(Point3dCollection points)
    {
      // The collection's native pointer is handed over, and the returned status goes to
      // Interop.Check.
      Interop.Check(Interop.Dbg.SectionSymbol_SetSectionPoints(GetUnmanagedObject(), points.GetUnmanagedObject()));
    }

    public unsafe int SectionPointsCount
    {
      get
      {
        // Read from the native object on every access; the value is not stored.
        return Interop.Dbg.SectionSymbol_GetSectionPointCount(GetUnmanagedObject());
      }
    }

    public unsafe bool IsHalfSection
    {
      get
      {
        return Interop.Dbg.SectionSymbol_GetIsHalfSection(GetUnmanagedObject());
      }

      set
      {
        Interop.Dbg.SectionSymbol_SetIsHalfSection(GetUnmanagedObject(), value);
      }
    }

    public unsafe bool IsViewDirectionLeft
    {
      get
      {
        return Interop.Dbg.SectionSymbol_GetIsViewDirectionLeft(GetUnmanagedObject());
      }

      set
      {
        Interop.Dbg.SectionSymbol_SetIsViewDirectionLeft(GetUnmanagedObject(), value);
      }
    }

    /// <summary>
    /// Scale
    /// </summary>
    public unsafe double Scale
    {
      get
      {
        // Scale is read and written through the view symbol functions, with the section symbol
        // pointer cast to the view symbol type.
        return Interop.Dbg.ViewSymbol_GetScale((ZcDbViewSymbol*)GetUnmanagedObject());
      }
      set
      {
        Interop.Dbg.ViewSymbol_SetScale((ZcDbViewSymbol*)GetUnmanagedObject(), value);
      }
    }
  }
}
