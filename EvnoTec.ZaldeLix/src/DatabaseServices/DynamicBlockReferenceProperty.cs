/*
 * Presents one entry of a native dynamic block property array as a managed object, and enumerates
 * those entries. A property holds only its owning collection and an index. Every accessor asks the
 * collection for its native pointer, reads the array base stored at that address, adds the index
 * times 16 bytes, and hands that entry address to a native helper. The enumerator builds a new
 * property wrapper on each Current read, so no values are cached and each read reflects the native
 * array at that moment.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbDynBlockReferenceProperty")]
  public sealed partial class DynamicBlockReferenceProperty
  {
    /// <summary>
    /// Fixed at construction; the wrapper stays bound to this slot of mpArray for its whole life.
    /// </summary>
    private int mIndex;

    internal DynamicBlockReferenceProperty(
      DynamicBlockReferencePropertyCollection a,
      int index)
    {
      this.mIndex = index;
      this.mpArray = a;
    }

    public unsafe short PropertyTypeCode
    {
      get
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        // Entries are 16 bytes apart: index 3 with an array base of 0x1000 gives the entry address
        // 0x1000 + 48 = 0x1030.
        return (short) Module1.pbq((long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }

    public unsafe bool ReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        return Module1.pbp((long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }

    public unsafe bool Show
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        return Module1.pbo((long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }

    public unsafe DynamicBlockReferencePropertyUnitsType UnitsType
    {
      get
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        return (DynamicBlockReferencePropertyUnitsType) Module1.pbn((long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }

    public unsafe object Value
    {
      set
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        // Only a setter exists here; the native helper receives the boxed value together with the
        // entry address.
        Module1.ijj(value, (long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }

    public unsafe bool VisibleInCurrentVisibilityState
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int mIndex = this.mIndex;
        dy* unmanagedObject = this.mpArray.GetUnmanagedObject();
        return Module1.pbm((long) mIndex * 16L + *(long*) unmanagedObject);
      }
    }
  }

  public sealed partial class DynamicBlockReferencePropertyCollectionEnumerator : IEnumerator
  {
    /// <summary>
    /// A value of -1 means the cursor is before the first entry; Reset restores it.
    /// </summary>
    private int m_i;

    internal DynamicBlockReferencePropertyCollectionEnumerator(
      DynamicBlockReferencePropertyCollection collection)
    {
      this.m_col = collection;
      this.m_i = -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext()
    {
      ++this.m_i;
      return this.m_i < this.m_col.Count;
    }

    public void Reset() => this.m_i = -1;

    public object Current
    {
      get
      {
        if (this.m_i >= 0)
        {
          int mI = this.m_i;
          if (mI < this.m_col.Count)
            return (object) new DynamicBlockReferenceProperty(this.m_col, mI);
        }
        throw new InvalidOperationException();
      }
    }
  }
}
