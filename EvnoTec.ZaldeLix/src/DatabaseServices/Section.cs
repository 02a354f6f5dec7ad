using System;
using System.Collections.Generic;
using System.Linq;
using Runtime = EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// A section is a plane that cuts through 3D solids and produces a cross-sectional view for the part that is
  /// cross-cut by the section object.
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSection")]
  [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.Datab" +
      "aseServices.Section, EvtaRen]], EvtaRen")]
  public partial class Section : Entity
  {
    /// <summary>
    /// Created on first access and cached, so every read of Boundary returns the same live
    /// collection.
    /// </summary>
    private IList<Point3d> m_boundary;

    internal unsafe ZcDbSection* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSection*)h.ToPointer());
    }

    /// <summary>
    /// Factory used where a Section wrapper is built from a native pointer.
    /// </summary>
    internal static Section Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
    {
      return new Section(unmanagedPointer, bAutoDelete);
    }
    protected internal Section(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// This property is for the height from the section line to the bottom plane of the section object.
    /// </summary>
    [Category("Geometry")]
    [UnitTypeAttribute(UnitType.Distance)]
    public double BottomPlane
    {
      // Both plane properties route through the shared height accessors, differing only in which
      // side of the section line they address.
      get { return Height(SectionHeight.HeightBelowSectionLine); }
      set { SetHeight(SectionHeight.HeightBelowSectionLine, value); }
    }
    /// <summary>
    /// This property is for the height from the section line to the top plane of the section object.
    /// </summary>
    [Category("Geometry")]
    [UnitTypeAttribute(UnitType.Distance)]
    public double TopPlane
    {
      get { return Height(SectionHeight.HeightAboveSectionLine); }
      set { SetHeight(SectionHeight.HeightAboveSectionLine, value); }
    }

    /// <summary>
    /// This property returns a list of the vertices that make up the section object.
    /// </summary>
    public IList<Point3d> Boundary
    {
      get
      {
        // The collection keeps no copy of the vertices; it reads the native section each time, so
        // it reflects later edits.
        if (m_boundary == null)
          m_boundary = new SectionVertexCollection(this);
        return m_boundary;
      }
    }
    /// <summary>
    /// This property is for the section plane to the location of the live section.
    /// </summary>
    public unsafe double SectionPlaneOffset {
      get {
        return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.getSectionPlaneOffset(GetUnmanagedObject());
      }
      set {
        global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.setSectionPlaneOffset(GetUnmanagedObject(), value);
      }
    }
    /// <summary>
    /// Return true if the section object has the form of a corrrect polyline (can only bend at vertices).
    /// In other words, true - when object is formed of line and arc segments con-caternated at end points.
    ///In other words, false - when object is formed of path which can fold on itself inside of a section object.
    /// </summary>
    public unsafe bool HasJogs {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.hasJogs(GetUnmanagedObject());
      }
    }
    /// <summary>
    /// This property is for measuring the depth of the thickness between jogs.
    /// </summary>
    public unsafe double ThicknessDepth {
      get {
        return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.getThicknessDepth(GetUnmanagedObject());
      }
      set {
        global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.setThicknessDepth(GetUnmanagedObject(), value);
      }
    }
    /// <summary>
    /// Indicate whether if this section is set to slide. If set to true, the section only displays a slice of the part
    /// at the cut plane. If set to false, the section display all the entities the path passes through.
    /// The default value returned by this function is false.
    /// </summary>
    public unsafe bool IsSlice {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.isSlice(GetUnmanagedObject());
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.setIsSlice(GetUnmanagedObject(), value);
      }
    }
  }

  internal partial class SectionVertexCollection : IList<Point3d>
  {
    /// <summary>
    /// Every access goes through the owning section, so the collection is only valid while that
    /// section's native object is alive.
    /// </summary>
    private Section m_section;
    private unsafe ZcDbSection* GetUnmanagedObject()
    {
      return m_section.GetUnmanagedObject();
    }

    public SectionVertexCollection(Section section)
    {
      m_section = section;
    }

    public virtual IEnumerator<Point3d> GetEnumerator()
    {
      // The enumerator indexes the list on each step, so vertices changed during enumeration are
      // seen as they stand.
      return (IEnumerator<Point3d>)new SectionVertexCollection.Enumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    public virtual IEnumerator IEnumerableGetEnumerator()
    {
      return (IEnumerator)this.GetEnumerator();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Remove(Point3d item)
    {
      // Removes only the first vertex equal to the item; returns false when none matches.
      int index = this.IndexOf(item);
      if (index < 0)
        return false;
      this.RemoveAt(index);
      return true;
    }

    public virtual bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    private class Enumerator : IEnumerator<Point3d>, IEnumerator, IDisposable
    {
      private int m_index;
      private IList<Point3d> m_list;

      public Enumerator(IList<Point3d> list)
      {
        this.m_index = -1;
        this.m_list = list;
      }

      private void DisposeManaged()
      {
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool MoveNext()
      {
        // Advances before comparing, so the first call moves from -1 to 0 and an empty boundary
        // ends at once.
        int num = m_index + 1;
        m_index = num;
        return num < m_list.Count;
      }

      public virtual void Reset()
      {
        this.m_index = -1;
      }

      public virtual Point3d Current
      {
        get
        {
          // Reading Current before MoveNext or after the end passes an out-of-range index to the
          // list.
          return m_list[m_index];
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return this.Current;
        }
      }

      /// <summary>
      /// Nothing is held beyond the list reference, so disposal has no real work.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
        if (A_0)
        {
          this.DisposeManaged();
        }
      }

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize((object)this);
      }
    }
  }
}
