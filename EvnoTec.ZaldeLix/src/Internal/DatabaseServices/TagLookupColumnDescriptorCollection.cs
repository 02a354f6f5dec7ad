/*
 * Keeps TagLookupColumnDescriptor objects in a managed ArrayList, mpItems, while holding a native
 * void pointer array through DisposableWrapper. Count, the bounds-checked indexer, CopyTo and the
 * enumerator all read mpItems, and the list-style methods edit it directly. DeleteUnmanagedObject
 * clears and deletes the native array and does not touch mpItems.
 */
using System;
using System.Collections;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using static global::Module1;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for ZcDbVoidPtrArray
  /// </summary>
  [Wrapper("ZcDbVoidPtrArray")]
  public partial class TagLookupColumnDescriptorCollection : DisposableWrapper, ICollection
  {
    internal unsafe ZcDbVoidPtrArray* GetUnmanagedObject()
    {
      return (ZcDbVoidPtrArray*)UnmanagedObject.ToPointer();
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      ZcDbVoidPtrArray* obj = GetUnmanagedObject();
      if (obj != null)
      {
        ZcDbVoidPtrArray_clear(obj, 0);
        delete(obj);
      }
    }


    #region ICollection Members

    public int Count { get { return mpItems.Count; } }

    public virtual bool IsSynchronized { get { return false; } }
    public virtual object SyncRoot { get { return null; } }
    public TagLookupColumnDescriptor this[int index]
    {
      get {
        // Valid indexes run from 0 to Count-1; with 3 items, index 3 or -1 throws
        // ArgumentOutOfRangeException.
        if (index >= 0 && index < Count)
          return (TagLookupColumnDescriptor)mpItems[index];

        throw new ArgumentOutOfRangeException();
      }
    }

    public virtual void CopyTo(Array arr, int index)
    {
      // Item i goes to slot i + index, so 2 items at index 5 fill slots 5 and 6; an undersized or
      // mistyped target makes SetValue throw after the earlier slots are written.
      for (int i = 0; i < Count; i++)
        arr.SetValue(this[i], i + index);
    }

    /// <summary>
    /// The interface cast dispatches to the virtual CopyTo(Array, int), including any override.
    /// </summary>
    public void CopyTo(TagLookupColumnDescriptor[] arr, int index)
    {
      ((ICollection)this).CopyTo(arr, index);
    }

    public virtual IEnumerator GetEnumerator()
    {
      return new TagLookupColumnDescriptorCollectionEnumerator(this);
    }

    #endregion

    #region IList Members

    public int Add(TagLookupColumnDescriptor value)
    {
      return mpItems.Add(value);
    }

    public void Remove(TagLookupColumnDescriptor value)
    {
      mpItems.Remove(value);
    }

    public void RemoveAt(int index)
    {
      mpItems.RemoveAt(index);
    }

    public void Insert(int index, TagLookupColumnDescriptor value)
    {
      mpItems.Insert(index, value);
    }

    public void Clear()
    {
      mpItems.Clear();
    }
    #endregion

    private ArrayList mpItems;
  }
}
