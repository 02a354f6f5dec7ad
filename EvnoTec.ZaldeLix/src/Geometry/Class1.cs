/*
 * Stores 3D vectors in a growable array that implements the non-generic IList, and wraps native
 * drawing, graphics and geometry objects in managed classes. Vector3dCollection keeps a backing
 * array and a separate count: only the first Count slots are live, and every growth path allocates
 * a new array and copies those slots over. Each wrapper class passes its native pointer and
 * ownership flag to its base constructor, then turns the stored UnmanagedObject handle back into a
 * typed native pointer for native calls. LayoutManager pairs every event subscription change with
 * a reactor call keyed by that event's bit flag. The enumerators walk their collection by index,
 * starting from -1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.GraphicsSystem;
using ErrorStatus = EvnoTec.ZaldeLix.Runtime.ErrorStatus;
using static global::Module1;

namespace EvnoTec.ZaldeLix.Geometry
{
	[Wrapper("ZcGeVector3dArray")]
	public sealed partial class 
Vector3dCollection
:	System.Collections.IList
{
        /// <summary>
        /// Number of live elements; slots at or beyond this index in m_imp may still hold values
        /// left behind by removes or Clear.
        /// </summary>
        private System.Int32 m_count;
        /// <summary>
        /// Backing store whose Length is the Capacity; Grow, SetCapacity, TrimToSize, the Capacity
        /// setter and SetInternalArray all replace it, so a reference to it goes stale after any of
        /// those calls.
        /// </summary>
        private Vector3d[] m_imp;
        /// <summary>
        /// Initial backing-array length used by the parameterless constructor.
        /// </summary>
        public const System.Int32 DefaultSize = 10;
        #region IList Members

        /// <summary>
        /// Starts empty with a backing array of the given length; a negative capacity makes the
        /// allocation throw OverflowException, while zero is allowed because Add grows it to one
        /// slot.
        /// </summary>
        public 
Vector3dCollection
(System.Int32 capacity)
{
  m_imp = new Vector3d[capacity];
}
/// <summary>
/// Builds a full collection from a copy of values, so later changes to the caller's array are not
/// seen; capacity equals the element count, so the next Add doubles it (5 elements become a 10-slot
/// array).
/// </summary>
public 
Vector3dCollection
(Vector3d[] values)
{
	// A null values array throws NullReferenceException here.
	int max = values.Length;
	Vector3d[] array = new Vector3d[max];
	m_count = max;
	m_imp = array;
	values.CopyTo(array, 0);
}

public 
Vector3dCollection
()
{
  m_imp = new Vector3d[DefaultSize];
}

/// <summary>
/// Adopts values as the backing array without copying and takes count as the live length, so the
/// caller must stop writing to that array and count must not exceed values.Length.
/// </summary>
internal 
Vector3dCollection
(Vector3d[] values,int count)
{
  m_imp = values;
  m_count = count;
}

/// <summary>
/// Appends value and returns its index, which is the old Count; a full array is grown first, so a
/// full 10-slot array becomes 20 slots and a capacity of 0 becomes 1.
/// </summary>
public Int32 
Add
(Vector3d value)
{
    if (m_count == this.Capacity)
    {
      Grow(1);
    }
    m_imp[m_count] = value;
    // Post-increment returns the slot just written, then moves the count past it.
    return m_count++;
}

/// <summary>
/// Appends every element of range in order, growing at most once.
/// </summary>
public void 
AddRange
(Vector3d[] range)
{
	if (range == null)
	{
		throw new ArgumentNullException("range");
	}
	// num is the count after the append, and the array grows only when num exceeds Capacity.
	// Example: capacity 10, count 8 and a range of 5 give num 13, and Grow(13) allocates max(20,
	// 13) = 20 slots.
	int num = m_count + range.Length;
	if (Capacity < num)
	{
		Grow(num);
	}
	// The copy runs after any growth so m_imp has room for offsets m_count through num - 1.
	range.CopyTo(m_imp, m_count);
	m_count = num;
}

/// <summary>
/// Resets only the count; the backing array keeps its length and old values, which later Adds
/// overwrite.
/// </summary>
public void 
Clear
()
{
      m_count = 0;
}

/// <summary>
/// Uses exact == comparison through IndexOf, unlike IsEqualTo, which compares within a tolerance.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public Boolean 
Contains
(Vector3d value)
{
  return IndexOf(value) >= 0;
}
/// <summary>
/// Forwards to Array.Copy with the same argument order.
/// </summary>
private void 
Copy
(Vector3d[] source, Int32 sourceIndex, Vector3d[] destination, Int32 destinationIndex, Int32 length)
{
  Array.Copy(source, sourceIndex, destination, destinationIndex, length);
}

/// <summary>
/// Copies only the Count live elements into array starting at index; the target needs room for
/// Count elements from index onward, or Array.Copy throws.
/// </summary>
public void 
CopyTo
(Vector3d[] array, Int32 index)
{
  System.Array.Copy(m_imp, 0, array, index, m_count);
}

/// <summary>
/// Returns the typed enumerator; the IEnumerable members below hand out the same enumerator through
/// the interface.
/// </summary>
public Vector3dCollectionEnumerator 
GetEnumerator
()
{
  return new Vector3dCollectionEnumerator(this);
}

/// <summary>
/// Hands out the live backing array itself, which may be longer than Count and is replaced on the
/// next growth, so callers should read only the first Count slots.
/// </summary>
internal Vector3d[] 
GetInternalArray
()
{
  return m_imp;
}
/// <summary>
/// Replaces the backing array with one of max(2 × Capacity, hint) slots and copies the live
/// elements; hint is a minimum total size, not an increment. Example: capacity 4 with Grow(1) gives
/// 8 slots, and Grow(20) gives 20.
/// </summary>
internal void 
Grow
(int hint)
{
  Vector3d[] a;
  a = new Vector3d[Math.Max(Capacity << 1, hint)];
  CopyTo(a, 0);
  m_imp = a;
}

#region ICollection Members

    /// <summary>
    /// The target is an untyped array, so Array.Copy checks element types at run time and throws
    /// when the target cannot hold Vector3d.
    /// </summary>
    internal void 
ICollection_CopyTo
(System.Array array, System.Int32 index)
{
  System.Array.Copy(this.m_imp, 0, array, index, m_count);
}

    /// <summary>
    /// Explicit ICollection member that forwards to the internal helper above.
    /// </summary>
    void 
System
.
Collections
.
ICollection
.CopyTo
(System.Array array, System.Int32 index)
{
    this.ICollection_CopyTo(array, index);
}

    #endregion

    #region IEnumerable Members

    internal System.Collections.IEnumerator 
IEnumerable_GetEnumerator
()
{
    return GetEnumerator();
}

    /// <summary>
    /// Explicit IEnumerable member; a foreach over the collection typed as IEnumerable reaches the
    /// typed GetEnumerator through this chain.
    /// </summary>
    System.Collections.IEnumerator 
System
.
Collections
.
IEnumerable
.GetEnumerator
()
{
    return this.IEnumerable_GetEnumerator();
}

    #endregion

/// <summary>
/// Untyped IList indexer: reads go through the typed indexer with its range check and return the
/// Vector3d as an object, while every write throws NotSupportedException, so elements can be
/// changed only through the typed indexer.
/// </summary>
System.Object 
System
.
Collections
.
IList
.
this
[System.Int32 index]
{
  get
  {
    return this[index];
  }
  set { throw new NotSupportedException(); }
}

/// <summary>
/// Linear scan of the live slots using Vector3d ==, returning the first matching index or -1; slots
/// past Count are never compared.
/// </summary>
public Int32 
IndexOf
(Vector3d value)
{
  
  Int32 i = 0;
  while(i < m_count)
  {
    if(m_imp[i] == value)
      return i;
  ++i;
  }
  
  return -1;
}

/// <summary>
/// Shifts the tail one slot to the right and writes value at index.
/// </summary>
public void 
Insert
(Int32 index, Vector3d value)
{
    // An index equal to m_count (the end) appends.
    if (index < 0 || index > this.m_count)
    {
      throw new ArgumentOutOfRangeException("index");
    }
    // Growth must come before the shift, because the shift writes slot m_count, which exists only
    // while Count is below Capacity.
    if (m_count == Capacity)
    {
      Grow(1);
    }
    // Array.Copy handles the overlapping ranges as if it copied through a temporary buffer.
    // Example: with Count 3 and index 1, slots 1–2 move to 2–3 and slot 1 then takes value; an
    // index equal to Count copies zero elements.
    System.Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
    m_imp[index] = value;
    this.m_count++;
}

/// <summary>
/// Null-aware comparison: two nulls are equal, a single null is not, different counts are not, and
/// otherwise each pair at the same index must match within tolerance through Vector3d.IsEqualTo.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static Boolean 
IsEqualTo
(Vector3dCollection a, Vector3dCollection b, Tolerance tolerance)
{
	// True exactly when one side is null and the other is not.
	if ((a == null) != (b == null))
	{
		return false;
	}
	if (a != null && b != null)
	{
		if (a.Count != b.Count)
		{
			return false;
		}
		for (int i = 0; i < a.Count; i++)
		{
			Vector3d value = b[i];
			Vector3d value2 = a[i];
			if (!value2.IsEqualTo(value, tolerance))
			{
				return false;
			}
		}
	}
	return true;
}

/// <summary>
/// Removes the first exact match; when value is absent, IndexOf returns -1 and RemoveAt throws
/// ArgumentOutOfRangeException.
/// </summary>
public void 
Remove
(Vector3d value)
{
    this.RemoveAt(this.IndexOf(value));
}

/// <summary>
/// Valid indexes run from 0 to Count - 1.
/// </summary>
public void 
RemoveAt
(Int32 index)
{
    if (index < 0 || index >= this.m_count)
    {
      throw new ArgumentOutOfRangeException("index");
    }
    // Shifts the elements after index one slot to the left. Example: with Count 4 and index 1,
    // slots 2–3 move to 1–2; the old last slot keeps its value but falls outside Count.
    Array.Copy(m_imp,index + 1, m_imp, index, m_count - index - 1);
    m_count--;
}
/// <summary>
/// Allocates exactly value slots and copies the live elements into them; a value below Count makes
/// Array.Copy throw because the target is too short.
/// </summary>
private void 
SetCapacity
(Int32 value)
{
  Vector3d[] a;
  a = new Vector3d[value];
  CopyTo(a, 0);
  m_imp = a;
}

/// <summary>
/// Like the internal constructor, adopts value as the backing array without copying; count must not
/// exceed value.Length.
/// </summary>
internal void 
SetInternalArray
(Vector3d[] value, Int32 count)
{
  m_imp = value;
  m_count = count;
}

    #endregion

/// <summary>
/// Returns a new array of exactly Count elements that is detached from the backing store.
/// </summary>
public Vector3d[] 
ToArray
()
{
  Vector3d[] a;
  a = new Vector3d[m_count];
  Array.Copy(m_imp, 0, a, 0, m_count);
  return a;
}
/// <summary>
/// Shrinks the backing array to exactly Count slots; with Count 0 it becomes empty and the next Add
/// grows it to one slot.
/// </summary>
public void 
TrimToSize
()
{
  Vector3d[] a;
  a = new Vector3d[m_count];
  CopyTo(a, 0);
  m_imp = a;
}

#region IList Members

    /// <summary>
    /// Reports a growable list, which matches Add and Insert growing the array as needed.
    /// </summary>
    public Boolean 
IsFixedSize
{ 
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
    return false;
    }
}

    #endregion

    #region IList Members

    public Boolean 
IsReadOnly
{ 
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
    return false;
    }
}

    #endregion

    #region ICollection Members

    /// <summary>
    /// No locking is done internally; threads that share one collection need to lock around every
    /// access, for example on SyncRoot.
    /// </summary>
    public Boolean 
IsSynchronized
{ 
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
    return false;
    }
}


    #endregion

    #region IList Members

/// <summary>
/// Both get and set check index against Count rather than Capacity, so spare slots in the backing
/// array are never exposed.
/// </summary>
public Vector3d 
this
[Int32 index]
{
  get
  {
    if (index >= 0 && index < this.m_count)
    {
      return m_imp[index];
    }
    throw new ArgumentOutOfRangeException("index");
  }
  set
  {
    if (index >= 0 && index < this.m_count)
    {
      m_imp[index] = value;
      return;
    }
    throw new ArgumentOutOfRangeException("index");
  }
}

    #endregion

    #region ICollection Members

    /// <summary>
    /// The collection itself serves as the lock object.
    /// </summary>
    public System.Object 
SyncRoot
{
  get
  {
    return this;
  }
}

    #endregion

/// <summary>
/// The getter returns the backing array length. The setter rejects values below Count with
/// ArgumentOutOfRangeException, reallocates to exactly any larger value and copies the live
/// elements, and leaves the array unchanged when value equals Count.
/// </summary>
public int 
Capacity
{
	get
	{
      return m_imp.Length;
	}
	set
	{
	      int count = this.m_count;
	      if (value != count)
	      {
	        if (value < count)
	        {
	          throw new ArgumentOutOfRangeException("value");
	        }
	        Vector3d[] a;
	        a = new Vector3d[value];
	        CopyTo(a, 0);
	        m_imp = a;
	      }
	}
}

public int 
Count
{
	get
	{
      return m_count;
	}
}

}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProvider(typeof(
	EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.Helix>
	))]
    [ 
	Wrapper("ZcDbHelix")
	]
	public class Helix
	:	Spline
	{
		/// <summary>
		/// Forwards the native pointer and ownership flag to Spline; this wrapper adds only the
		/// typed pointer accessor below.
		/// </summary>
		internal Helix
		(IntPtr unmanagedObjPtr, 
	    [MarshalAs(UnmanagedType.U1)]     bool autoDelete)
	    : base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Reinterprets the stored UnmanagedObject handle as a native helix pointer for calls into
		/// native code.
		/// </summary>
		internal unsafe ZcDbHelix * 
		GetUnmanagedObject
		()
		{
			if (this == null)
				return (ZcDbHelix*)0;
			return (ZcDbHelix*)UnmanagedObject.ToPointer();
		}
	}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbHighlightStateOverrule")]
    public abstract partial class HighlightStateOverrule 
    : 
    EvnoTec.ZaldeLix.Runtime.Overrule
    {
    #region Constructors
        /// <summary>
        /// Forwards the native pointer and ownership flag to Overrule.
        /// </summary>
        internal HighlightStateOverrule(System.IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    #endregion

        internal unsafe ZcDbVisibilityOverrule * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbVisibilityOverrule*)0;
            return (ZcDbVisibilityOverrule*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Passes this object's native pointer and the id array straight to the native overrule
        /// filter call; the method is sealed, so derived overrules cannot replace this behaviour.
        /// </summary>
        public sealed override unsafe void 
        SetIdFilter(ObjectId[] ids)
        {
            ZcDbOverrule_SetIdFilter(this.GetUnmanagedObject(), ids);
        }
    }
}

namespace EvnoTec.ZaldeLix.GraphicsSystem
{
    /// <summary>
    /// Summary description for ClientViewInfo.
    /// </summary>    
    [Wrapper("ZcGsClientViewInfo")]
    public struct ClientViewInfo
    {
        /// <summary>
        /// Ids are stored 64 bits wide, while the public properties below expose them as Int32.
        /// </summary>
        internal System.Int64 m_viewportId;
        internal System.Int64 m_zcadWindowId;
        internal System.Int64 m_viewportObjectId;
        /// <summary>
        /// Native pointer to contextual colours; init sets it to null.
        /// </summary>
        internal unsafe ZcGiContextualColors * m_contextColors;

        /// <summary>
        /// Resets all three ids to zero and the colour pointer to null, the same values a
        /// default-initialised struct already holds.
        /// </summary>
        internal unsafe void
        init()
        {
            m_viewportId = 0;
            m_zcadWindowId = 0;
            m_viewportObjectId = 0;
            m_contextColors = (ZcGiContextualColors *)0;
        }

        /// <summary>
        /// Each getter narrows its 64-bit field with a cast and each setter widens, so a stored
        /// value outside the Int32 range does not round-trip through these properties.
        /// </summary>
        public System.Int32 
        ViewportId
        {
            get
            {
                return (int)m_viewportId;
            }
            set
            {
                m_viewportId = (long)value;
            }
        }

        public System.Int32 
        ZcadWindowId
        {
            get
            {
                return (int)m_zcadWindowId;
            }
            set
            {
                m_zcadWindowId = (long)value;
            }
        }
        public System.Int32 
        ViewportObjectId
        {
            get
            {
                return (int)m_viewportObjectId;
            }
            set
            {
                m_viewportObjectId = (long)value;
            }
        }
    }
}

namespace EvnoTec.ZaldeLix.GraphicsSystem
{
    /// <summary>
    /// A device is a representation of a display mechanism. 
    /// It may mean a display adapter or a file. 
    /// The Device object is interfaced with a visual. 
    /// It provides the main services of the graphics system. 
    /// Information channels between a visual and a device are provided within the object.
    /// </summary>
    [
    Wrapper("ZcGsDevice")
    ]
    public class 
    Device 
    : 
    DisposableWrapper
    {
        /// <summary>
        /// Reinterprets the stored handle as a native device pointer; protected internal so
        /// subclasses in other assemblies can reach it.
        /// </summary>
        protected internal unsafe ZcGsDevice * GetUnmanagedObject()
        {
            if (this == null)
                return (ZcGsDevice *) 0;
            return (ZcGsDevice *)UnmanagedObject.ToPointer();
        }

        protected internal Device(System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Factory that wraps an existing native device pointer, passing autoDelete on to
        /// DisposableWrapper unchanged.
        /// </summary>
        public static Device 
        Create
        (System.IntPtr unmanagedPointer, bool autoDelete, System.IntPtr graphicsKernelPointer)
        {
            return new Device(unmanagedPointer, autoDelete);
        }

        public static Device Create
        (System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Device(unmanagedPointer, autoDelete);
        }
    }
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
/// <summary>
/// Index-based enumerator over a HyperLinkCollection; it reads Count and the indexer on every call,
/// so it sees the collection's current contents rather than a snapshot.
/// </summary>
internal class HyperLinkEnumerator 
:
	IEnumerator
{
	private HyperLinkCollection m_col;
	/// <summary>
	/// -1 means positioned before the first element.
	/// </summary>
	private Int32 m_i;
	
	/// <summary>
	/// Pre-increments, so the first call moves to index 0. Example: with Count 2, successive calls
	/// return true, true, then false, leaving m_i at 2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual Boolean MoveNext()
	{
	    return ++m_i < m_col.Count;
	}

	public HyperLinkEnumerator(HyperLinkCollection col)
	{
      m_col = col;
      m_i = -1;
	}

    /// <summary>
    /// Returns to the before-first position, so the next MoveNext starts again at index 0.
    /// </summary>
    public virtual void Reset()
    {
        m_i = -1;
    }
    /// <summary>
    /// Throws InvalidOperationException before the first MoveNext and after MoveNext has returned
    /// false.
    /// </summary>
    public virtual 
    object
    Current
    {
    	get
    	{
	    	 if(m_i>=0 && m_i<m_col.Count)
		    	return m_col[m_i];
		    throw new InvalidOperationException();
    	}
    }
}
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbIdMappingIter")]
    internal sealed partial class 
    IdMappingEnumerator 
    :	
    EvnoTec.ZaldeLix.Runtime.RXObject
    ,   IEnumerator
    {
        /// <summary>
        /// Each new enumerator starts with this flag set.
        /// </summary>
        private bool m_bBeforeFirst = true;

        internal IdMappingEnumerator(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Reinterprets the stored handle as a native id-mapping iterator pointer.
        /// </summary>
        internal unsafe ZcDbIdMappingIter * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbIdMappingIter*)0;
            return (ZcDbIdMappingIter*)UnmanagedObject.ToPointer();
        }
    }
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    partial class 
    ImpDxfFiler
    : 
    DxfFiler
    {
        /// <summary>
        /// Public constructor that only forwards the native pointer and ownership flag to DxfFiler.
        /// </summary>
        public 
        ImpDxfFiler
        (System.IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
        {
        }
    }
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>Interference Protocol Extension class</summary>
	/// 
	[Wrapper("ZcDbInterferencePE")]
	public class 
	InterferenceProtocolExtension
	: 
	EvnoTec.ZaldeLix.Runtime.RXObject
	{
		#region Unmanaged Code
        /// <summary>
        /// Reinterprets the stored handle as a native interference protocol extension pointer.
        /// </summary>
        internal unsafe ZcDbInterferencePE * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbInterferencePE*)0;
            return (ZcDbInterferencePE*)UnmanagedObject.ToPointer();
        }

        /// <summary>
         /// Internal class constructor
         /// </summary>
         /// <param name="unmanagedObjPtr">Pointer to the unmanaged C++ object</param>
         /// <param name="autoDelete">Specifies kernel lifetime control</param>
        
        protected internal 
        InterferenceProtocolExtension
        (
        	System.IntPtr unmanagedObjPtr, 
        	[MarshalAs(UnmanagedType.U1)] bool autoDelete)
        	: base(unmanagedObjPtr, autoDelete)
        {
            
        }
		#endregion
	}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
internal class LayerTableEnumerator
:
	SymbolTableEnumerator
{
	private Boolean m_skipHidden;
	private Boolean m_skipReconciled;

	/// <summary>
	/// skipDeleted goes to SymbolTableEnumerator, while the hidden and reconciled flags are kept in
	/// this class's own fields.
	/// </summary>
	public LayerTableEnumerator
	(IntPtr unmanagedPointer, Boolean autoDelete, Boolean skipDeleted, Boolean skipHidden, Boolean skipRecondciled)
	: base(unmanagedPointer, autoDelete, skipDeleted)
	{
		m_skipHidden = skipHidden;
		m_skipReconciled = skipRecondciled;
	}
}
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary> Class representing a PlotSettings object
	/// 
	///	The PlotSettings defines all the parameters that may be set by the user when
	///		plotting a layout, this class stores all the relevant fields and allow the
	///		values to be queried or modified.
	///
	/// Remarks
	/// 
	///    "PlotSettings" is an abstract base class for "Layout" class and it provides
	///       all plotting related functionality. Applications are not allowed create new
	///       custom "PlotSettings" derived classes.
    /// </summary>

	[Wrapper("ZcDbPlotSettings")]
    public partial class 
    PlotSettings
    :	DBObject
	{
		#region Unmanaged Code
        /// <summary>
        /// Reinterprets the stored handle as a native plot settings pointer for the property calls
        /// below.
        /// </summary>
        internal unsafe ZcDbPlotSettings * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbPlotSettings*)0;
            return (ZcDbPlotSettings*)UnmanagedObject.ToPointer();
        }

        protected internal 
        PlotSettings
        (System.IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion

    /// <summary>
    /// Reads and writes go straight to native getter and setter functions on this object's pointer,
    /// so there is no managed copy of the value to keep in sync.
    /// </summary>
    public unsafe bool PlotTransparency 
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get 
        {
            return ZcDbPlotSettings_PlotTransparency_Get(this.GetUnmanagedObject()); 
        }
        set 
        {
            ZcDbPlotSettings_PlotTransparency_Set(this.GetUnmanagedObject(), value);
        }
    }
	}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary> This class represents a Layout object.
	/// 
	///	The Layout defines a block which is formatted for printing a
	/// view at a specific scale.
	///
	/// Remarks
	/// 
	///  Applications are not allowed to create custom "Layout" class objects.
	/// </summary>

	[
     Wrapper("ZcDbLayout")
    ]
    public class 
    Layout
	: 
	PlotSettings
	{
		#region Unmanaged Code

        /// <summary>
        /// Hides the PlotSettings accessor of the same name and reads the same stored handle, typed
        /// as a native layout pointer.
        /// </summary>
        internal unsafe ZcDbLayout * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbLayout*)0;
            return (ZcDbLayout*)UnmanagedObject.ToPointer();
        }

        /// <summary>
         /// Internal class constructor
         /// </summary>
         /// <param name="unmanagedPointer">Pointer to the unmanaged C++ object</param>
         /// <param name="autoDelete">Specifies kernel lifetime control</param>
        protected internal
        Layout
        (
        	System.IntPtr unmanagedPointer, 
        	[MarshalAs(UnmanagedType.U1)] bool autoDelete)
        	: base(unmanagedPointer, autoDelete)
        {
        }
		#endregion
        public ObjectId Initialize() { throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); }
        
        public System.Drawing.Bitmap Thumbnail 
        { 
            get { throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); } 
            set { throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); } 
        }
	}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
[Wrapper("ZcDbLayoutManager")]
public partial class 
LayoutManager
:	EvnoTec.ZaldeLix.Runtime.RXObject
{
	/// <summary>
	/// Database this manager serves; null means GetImpDb falls back to the current working
	/// database.
	/// </summary>
	private Database m_db;
	private unsafe LayoutManagerReactorImpl* m_pReactor;

	/// <summary>
	/// Each event has its own power-of-two flag, so the flags never overlap and can share one bit
	/// mask; an event uses the same flag when a handler is added and when it is removed.
	/// </summary>
	private const long kAbortLayoutCopied = 2;
	private const long kAbortLayoutRemoved = 4;
	private const long kLayoutCreated = 8;
	private const long kLayoutRemoved = 16;
	private const long kLayoutSwitched = 32;
	private const long kLayoutToBeCopied = 64;
	private const long kLayoutToBeRemoved = 128;
	private const long kAbortLayoutRename = 256;
	private const long kLayoutRenamed = 512;
	private const long kLayoutToBeRenamed = 1024;
	private const long kLayoutCopied = 2048;
	private const long kPlotStyleTableChanged = 4096;
	private const long kLayoutsReordered = 8192;
	private const long kLayoutsRefresh = 16384;

  static LayoutManager()
  {
  }

  internal unsafe ZcDbLayoutManager * 
  GetUnmanagedObject
  ()
  {
    if (this == null)
      return (ZcDbLayoutManager*)0;
    return (ZcDbLayoutManager*)UnmanagedObject.ToPointer();
  }

  /// <summary>
  /// Passes false as the ownership flag to RXObject and records db for GetImpDb.
  /// </summary>
  protected internal 
  LayoutManager
  (System.IntPtr pImpObj, Database db):base(pImpObj, false)
	{
		m_db = db;
	}
	
	/// <summary>
	/// A null m_db is resolved through HostApplicationServices.WorkingDatabase on every call, so
	/// the result follows whichever database is current at that moment.
	/// </summary>
	private unsafe ZcDbDatabase* GetImpDb()
	{
		if(m_db == null)
			return HostApplicationServices.WorkingDatabase.GetUnmanagedObject();
		else
			return m_db.GetUnmanagedObject();
	}

/// <summary>
/// Pattern shared by all fourteen events: add combines the handler into the event's public delegate
/// field and calls reactorAddRef with its flag, and remove takes the handler out and calls
/// reactorRelease with the same flag.
/// </summary>
public event LayoutEventHandler AbortLayoutCopied
{
	add
	{
		this.m_pAbortLayoutCopied = (LayoutEventHandler)Delegate.Combine(this.m_pAbortLayoutCopied, value);
		this.reactorAddRef(LayoutManager.kAbortLayoutCopied);
	}
	remove
	{
		this.m_pAbortLayoutCopied = (LayoutEventHandler)Delegate.Remove(this.m_pAbortLayoutCopied, value);
		this.reactorRelease(LayoutManager.kAbortLayoutCopied);
	}
}

public event LayoutEventHandler AbortLayoutRemoved
{
	add
	{
		this.m_pAbortLayoutRemoved = (LayoutEventHandler)Delegate.Combine(this.m_pAbortLayoutRemoved, value);
		this.reactorAddRef(LayoutManager.kAbortLayoutRemoved);
	}
	remove
	{
		this.m_pAbortLayoutRemoved = (LayoutEventHandler)Delegate.Remove(this.m_pAbortLayoutRemoved, value);
		this.reactorRelease(LayoutManager.kAbortLayoutRemoved);
	}
}

public event LayoutEventHandler LayoutCreated
{
	add
	{
		this.m_pLayoutCreated = (LayoutEventHandler)Delegate.Combine(this.m_pLayoutCreated, value);
		this.reactorAddRef(LayoutManager.kLayoutCreated);
	}
	remove
	{
		this.m_pLayoutCreated = (LayoutEventHandler)Delegate.Remove(this.m_pLayoutCreated, value);
		this.reactorRelease(LayoutManager.kLayoutCreated);
	}
}

public event LayoutEventHandler LayoutRemoved
{
	add
	{
		this.m_pLayoutRemoved = (LayoutEventHandler)Delegate.Combine(this.m_pLayoutRemoved, value);
		this.reactorAddRef(LayoutManager.kLayoutRemoved);
	}
	remove
	{
		this.m_pLayoutRemoved = (LayoutEventHandler)Delegate.Remove(this.m_pLayoutRemoved, value);
		this.reactorRelease(LayoutManager.kLayoutRemoved);
	}
}

public event LayoutEventHandler LayoutSwitched
{
	add
	{
		this.m_pLayoutSwitched = (LayoutEventHandler)Delegate.Combine(this.m_pLayoutSwitched, value);
		this.reactorAddRef(LayoutManager.kLayoutSwitched);
	}
	remove
	{
		this.m_pLayoutSwitched = (LayoutEventHandler)Delegate.Remove(this.m_pLayoutSwitched, value);
		this.reactorRelease(LayoutManager.kLayoutSwitched);
	}
}

public event LayoutEventHandler LayoutToBeCopied
{
	add
	{
		this.m_pLayoutToBeCopied = (LayoutEventHandler)Delegate.Combine(this.m_pLayoutToBeCopied, value);
		this.reactorAddRef(LayoutManager.kLayoutToBeCopied);
	}
	remove
	{
		this.m_pLayoutToBeCopied = (LayoutEventHandler)Delegate.Remove(this.m_pLayoutToBeCopied, value);
		this.reactorRelease(LayoutManager.kLayoutToBeCopied);
	}
}

public event LayoutEventHandler LayoutToBeRemoved
{
	add
	{
		this.m_pLayoutToBeRemoved = (LayoutEventHandler)Delegate.Combine(this.m_pLayoutToBeRemoved, value);
		this.reactorAddRef(LayoutManager.kLayoutToBeRemoved);
	}
	remove
	{
		this.m_pLayoutToBeRemoved = (LayoutEventHandler)Delegate.Remove(this.m_pLayoutToBeRemoved, value);
		this.reactorRelease(LayoutManager.kLayoutToBeRemoved);
	}
}

/// <summary>
/// The three rename events use LayoutRenamedEventHandler, with the same flag handling as the events
/// above.
/// </summary>
public event LayoutRenamedEventHandler AbortLayoutRename
{
	add
	{
		this.m_pAbortLayoutRename = (LayoutRenamedEventHandler)Delegate.Combine(this.m_pAbortLayoutRename, value);
		this.reactorAddRef(LayoutManager.kAbortLayoutRename);
	}
	remove
	{
		this.m_pAbortLayoutRename = (LayoutRenamedEventHandler)Delegate.Remove(this.m_pAbortLayoutRename, value);
		this.reactorRelease(LayoutManager.kAbortLayoutRename);
	}
}

public event LayoutRenamedEventHandler LayoutRenamed
{
	add
	{
		this.m_pLayoutRenamed = (LayoutRenamedEventHandler)Delegate.Combine(this.m_pLayoutRenamed, value);
		this.reactorAddRef(LayoutManager.kLayoutRenamed);
	}
	remove
	{
		this.m_pLayoutRenamed = (LayoutRenamedEventHandler)Delegate.Remove(this.m_pLayoutRenamed, value);
		this.reactorRelease(LayoutManager.kLayoutRenamed);
	}
}

public event LayoutRenamedEventHandler LayoutToBeRenamed
{
	add
	{
		this.m_pLayoutToBeRenamed = (LayoutRenamedEventHandler)Delegate.Combine(this.m_pLayoutToBeRenamed, value);
		this.reactorAddRef(LayoutManager.kLayoutToBeRenamed);
	}
	remove
	{
		this.m_pLayoutToBeRenamed = (LayoutRenamedEventHandler)Delegate.Remove(this.m_pLayoutToBeRenamed, value);
		this.reactorRelease(LayoutManager.kLayoutToBeRenamed);
	}
}

public event LayoutCopiedEventHandler LayoutCopied
{
	add
	{
		this.m_pLayoutCopied = (LayoutCopiedEventHandler)Delegate.Combine(this.m_pLayoutCopied, value);
		this.reactorAddRef(LayoutManager.kLayoutCopied);
	}
	remove
	{
		this.m_pLayoutCopied = (LayoutCopiedEventHandler)Delegate.Remove(this.m_pLayoutCopied, value);
		this.reactorRelease(LayoutManager.kLayoutCopied);
	}
}

public event PlotStyleTableChangedEventHandler PlotStyleTableChanged
{
	add
	{
		this.m_pPlotStyleTableChanged = (PlotStyleTableChangedEventHandler)Delegate.Combine(this.m_pPlotStyleTableChanged, value);
		this.reactorAddRef(LayoutManager.kPlotStyleTableChanged);
	}
	remove
	{
		this.m_pPlotStyleTableChanged = (PlotStyleTableChangedEventHandler)Delegate.Remove(this.m_pPlotStyleTableChanged, value);
		this.reactorRelease(LayoutManager.kPlotStyleTableChanged);
	}
}

/// <summary>
/// The reorder and refresh events use plain EventHandler.
/// </summary>
public event EventHandler LayoutsReordered
{
	add
	{
		this.m_pLayoutsReordered = (EventHandler)Delegate.Combine(this.m_pLayoutsReordered, value);
		this.reactorAddRef(LayoutManager.kLayoutsReordered);
	}
	remove
	{
		this.m_pLayoutsReordered = (EventHandler)Delegate.Remove(this.m_pLayoutsReordered, value);
		this.reactorRelease(LayoutManager.kLayoutsReordered);
	}
}

public event EventHandler LayoutsRefresh
{
	add
	{
		this.m_pLayoutsRefresh = (EventHandler)Delegate.Combine(this.m_pLayoutsRefresh, value);
		this.reactorAddRef(LayoutManager.kLayoutsRefresh);
	}
	remove
	{
		this.m_pLayoutsRefresh = (EventHandler)Delegate.Remove(this.m_pLayoutsRefresh, value);
		this.reactorRelease(LayoutManager.kLayoutsRefresh);
	}
}

/// <summary>
/// Public handler chains written by the event accessors above; each stays null until its first
/// handler is added and returns to null when Delegate.Remove takes out the last one. Code that
/// assigns these fields directly makes no reactor calls.
/// </summary>
public LayoutEventHandler m_pAbortLayoutCopied;

public LayoutEventHandler m_pAbortLayoutRemoved;

public LayoutEventHandler m_pLayoutCreated;

public LayoutEventHandler m_pLayoutRemoved;

public LayoutEventHandler m_pLayoutSwitched;

public LayoutEventHandler m_pLayoutToBeCopied;

public LayoutEventHandler m_pLayoutToBeRemoved;

public LayoutRenamedEventHandler m_pAbortLayoutRename;

public LayoutRenamedEventHandler m_pLayoutRenamed;

public LayoutRenamedEventHandler m_pLayoutToBeRenamed;

public LayoutCopiedEventHandler m_pLayoutCopied;

public PlotStyleTableChangedEventHandler m_pPlotStyleTableChanged;

public EventHandler m_pLayoutsReordered;

public EventHandler m_pLayoutsRefresh;
}
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [
    Wrapper("ZcDbLeader")
    ]
    [
    TypeDescriptionProvider
    (typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.Leader>))
    ]
    public partial class 
    Leader
    : 
    Curve
    {
        /// <summary>
        /// Reinterprets the stored handle as a native leader pointer for the setter below.
        /// </summary>
        internal unsafe ZcDbLeader * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDbLeader*)0;
            return (ZcDbLeader*)UnmanagedObject.ToPointer();
        }

        protected internal 
        Leader(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Write-only: passes both native pointers to the native setter and hands the returned
        /// status to Interop.Check.
        /// </summary>
        public unsafe DimStyleTableRecord DimstyleData
        {
            set
            {
                Interop.Check(ZcDbLeader_SetDimstyleData(this.GetUnmanagedObject(), value.GetUnmanagedObject()));
            }
        }
    }
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Concrete class representing instances of Line dimension
	/// </summary>
	///
    [
    TypeDescriptionProvider
    (typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.LineAngularDimension2>))
    ]
    [Wrapper("ZcDb2LineAngularDimension")]
	public class 
	LineAngularDimension2
	: 
	Dimension
	{
		#region Unmanaged Code
        /// <summary>
        /// Reinterprets the stored handle as a native two-line angular dimension pointer.
        /// </summary>
        internal unsafe ZcDb2LineAngularDimension * 
        GetUnmanagedObject
        ()
        {
            if (this == null)
                return (ZcDb2LineAngularDimension*)0;
            return (ZcDb2LineAngularDimension*)UnmanagedObject.ToPointer();
        }

        /// <summary>
         /// Internal class constructor
         /// </summary>
         /// <param name="unmanagedObjPtr">Pointer to the unmanaged C++ object</param>
         /// <param name="autoDelete">Specifies kernel lifetime control</param>
        protected internal 
        LineAngularDimension2
        (System.IntPtr unmanagedObjPtr, bool autoDelete)
        	: base(unmanagedObjPtr, autoDelete)
        {
        }
		#endregion
	}
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
/// <summary>
/// Represents the Linetype table. LinetypeTables are SymbolTable
/// objects and contain all the Linetype table records for
/// a certain drawing database.
/// 
/// </summary>
///         
[
Wrapper("ZcDbLinetypeTable")
]
public sealed class 
LinetypeTable
: SymbolTable
{
/// <summary>
/// Internal constructor that only forwards the native pointer and ownership flag to SymbolTable.
/// </summary>
internal 
LinetypeTable
(IntPtr unmanagedPointer, Boolean autoDelete)
:base(unmanagedPointer, autoDelete)
{
}
}
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
[Wrapper("ZcDbLinetypeTableRecord")]
public class 
LinetypeTableRecord
:	SymbolTableRecord
{
#region Unmanaged Code
  /// <summary>
  /// Reinterprets the stored handle as a native linetype record pointer.
  /// </summary>
  internal unsafe ZcDbLinetypeTableRecord * 
  GetUnmanagedObject
  ()
  {
    if (this == null)
      return (ZcDbLinetypeTableRecord*)0;
    return (ZcDbLinetypeTableRecord*)UnmanagedObject.ToPointer();
  }

  /// <summary>
  /// Forwards the native pointer and ownership flag to SymbolTableRecord.
  /// </summary>
  protected internal 
  LinetypeTableRecord
  (System.IntPtr obj, bool autoDelete)
  : base(obj, autoDelete)
  {
  }
  #endregion
}
}
