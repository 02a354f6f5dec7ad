/*
 * Gives managed access to single elements of a native property array and enumerates them. A
 * SmartBlockReferenceProperty keeps only its collection and an index, and every property access
 * recomputes the element address from the collection's native object. Nothing is cached, so each
 * read reflects the native state at that moment. The enumerator creates a new property object on
 * each Current read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Runtime = EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// One member of a SmartBlockReferencePropertyCollection 
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbTagBlockReferenceProperty")]
  public sealed partial class SmartBlockReferenceProperty
  {
    private int mIndex;

    /// <summary>
    /// Stores the owning collection and the position without a bounds check; the enumerator
    /// compares the index with Count before it creates an instance.
    /// </summary>
    internal SmartBlockReferenceProperty(SmartBlockReferencePropertyCollection a,int index)
    {
      mIndex = index;
      mpArray = a;
    }

    public unsafe short PropertyTypeCode
    {
      get
      {
        int index = mIndex;
        SmartBlockReferencePropertyCollection collection = mpArray;
        // The element address is the first 8 bytes of the collection's native object read as a
        // base address, plus 16 bytes per index; for example, index 3 gives base + 48. The result
        // is narrowed through int to short.
        return (short)(int)EvnoTec.ZaldeLix.DatabaseServices.Interop.ClrNotImplementedStub.SmartBlockReferenceProperty_GetPropertyTypeCode(index * 16L + *(long*)collection.GetUnmanagedObject());
      }
    }

    /// <summary>
    /// true if this property is read-only
    /// </summary>

    public unsafe bool ReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int index = mIndex;
        SmartBlockReferencePropertyCollection collection = mpArray;
        // Uses the same base-plus-16-bytes-per-index address as PropertyTypeCode.
        return EvnoTec.ZaldeLix.DatabaseServices.Interop.ClrNotImplementedStub.SmartBlockReferenceProperty_GetReadOnly(index * 16L + *(long*)collection.GetUnmanagedObject());
      }
    }

    /// <summary>
    /// true if this property is visible
    /// </summary>

    public unsafe bool Show
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int index = mIndex;
        SmartBlockReferencePropertyCollection collection = mpArray;
        return EvnoTec.ZaldeLix.DatabaseServices.Interop.ClrNotImplementedStub.SmartBlockReferenceProperty_GetShow(index * 16L + *(long*)collection.GetUnmanagedObject());
      }
    }

    /// <summary>
    /// SmartBlockReferencePropertyUnitsType (if proppety is of kind Length, Angle or Area)
    /// </summary>

    public unsafe SmartBlockReferencePropertyUnitsType UnitsType
    {
      get
      {
        int index = mIndex;
        SmartBlockReferencePropertyCollection collection = mpArray;
        return (SmartBlockReferencePropertyUnitsType)EvnoTec.ZaldeLix.DatabaseServices.Interop.ClrNotImplementedStub.SmartBlockReferenceProperty_GetUnitsType(index * 16L + *(long*)collection.GetUnmanagedObject());
      }
    }

    /// <summary>
    /// Value of this property
    /// </summary>

    public unsafe Object Value
    {
      set
      {
        SmartBlockReferencePropertyCollection collection;
        int index = mIndex;
        collection = mpArray;
        // There is only a setter; the value goes to native code as an object together with the
        // element address.
        EvnoTec.ZaldeLix.DatabaseServices.Interop.ClrNotImplementedStub.SmartBlockReferenceProperty_SetValue((object)value, index * 16L + *(long*)collection.GetUnmanagedObject());
      }
    }
  }

  /// <summary>
  /// Summary description for SmartBlockReferencePropertyCollectionEnumerator.  
  /// </summary>
  public sealed partial class SmartBlockReferencePropertyCollectionEnumerator : System.Collections.IEnumerator
  {
    private int m_i;
		internal SmartBlockReferencePropertyCollectionEnumerator(SmartBlockReferencePropertyCollection collection)
		{
			m_col	=	collection;
			m_i		=	-1;
		}

    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext()
    {
      // The index advances on every call, even past the end, and the return value says whether it
      // is still below Count. With Count 2, three calls return true, true, false.
      this.m_i = this.m_i + 1;
      return this.m_i < this.m_col.Count;
    }

		public void Reset()
		{
			// Goes back to -1 so that the next MoveNext lands on element 0.
			m_i = -1;
		}

    public object Current
    {
      get
      {
        // Throws InvalidOperationException before the first MoveNext (index -1) and once the index
        // has reached Count; otherwise it returns a new property object for that index.
        if (this.m_i >= 0)
        {
          int num = this.m_i;
          if (num < this.m_col.Count)
            return (object) new SmartBlockReferenceProperty(this.m_col, num);
        }
        throw new InvalidOperationException();
      }
    }
  }
}
