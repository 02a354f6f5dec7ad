using System;
using EvnoTec.ZaldeLix.Geometry;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public partial class Section
  {
    // The heights BottomPlane and TopPlane read and write (Section.cs).
    private unsafe double Height(SectionHeight heightType)
    {
      // heightType picks which native height is read, passed as its int value.
      return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.height(GetUnmanagedObject(), (int)heightType);
    }

    private unsafe void SetHeight(SectionHeight heightType, double value)
    {
      global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.setHeight(GetUnmanagedObject(), (int)heightType, value);
    }
  }

  // The list members of the section's vertex collection (Section.cs), over the section's native vertices.
  internal partial class SectionVertexCollection
  {
    public virtual unsafe int Count
    {
      get
      {
        // The count is read from the native section each time.
        return global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.numVertices(GetUnmanagedObject());
      }
    }

    public virtual unsafe Point3d this[int index]
    {
      get
      {
        Point3d vertex;
        // The index is not checked here; the native status goes to Runtime.Interop.Check.
        Runtime.Interop.Check(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.getVertex(GetUnmanagedObject(), index, (ZcGePoint3d*)&vertex));
        return vertex;
      }
      set
      {
        Runtime.Interop.Check(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.setVertex(GetUnmanagedObject(), index, (ZcGePoint3d*)&value));
      }
    }

    public virtual unsafe void Insert(int index, Point3d item)
    {
      Runtime.Interop.Check(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.addVertex(GetUnmanagedObject(), index, (ZcGePoint3d*)&item));
    }

    public virtual unsafe void RemoveAt(int index)
    {
      Runtime.Interop.Check(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSection.removeVertex(GetUnmanagedObject(), index));
    }

    public virtual void Add(Point3d item)
    {
      // Inserting at index Count places the vertex after the last one.
      this.Insert(this.Count, item);
    }

    public virtual void Clear()
    {
      // Removing from the last index down keeps each index in range as the count shrinks.
      for (int i = this.Count - 1; i >= 0; i--)
        this.RemoveAt(i);
    }

    public virtual int IndexOf(Point3d item)
    {
      int count = this.Count;
      for (int i = 0; i < count; i++)
      {
        // The first vertex equal by Point3d.Equals wins, and -1 means none was found.
        if (this[i].Equals(item))
          return i;
      }
      return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(Point3d item)
    {
      return this.IndexOf(item) >= 0;
    }

    public virtual void CopyTo(Point3d[] array, int arrayIndex)
    {
      int count = this.Count;
      // The array needs room for Count items from arrayIndex; otherwise indexing throws after the
      // earlier items are written.
      for (int i = 0; i < count; i++)
        array[arrayIndex + i] = this[i];
    }
  }
}
