/*
 * Keeps LookupColumnDescriptor wrappers in a managed ArrayList while also owning a native pointer
 * array that it frees on delete. Count, indexing, copying and enumeration all read the managed
 * list. Add, Remove, Insert and Clear change only that list and never touch the native array.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using System.Collections;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbVoidPtrArray")]
  public class LookupColumnDescriptorCollection : DisposableWrapper, ICollection
  {
    private ArrayList mpItems = new ArrayList();

    internal unsafe ZcDbVoidPtrArray* GetUnmanagedObject()
    {
      return (ZcDbVoidPtrArray*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Destructs the native array, then frees its memory; a null pointer skips both.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      ZcDbVoidPtrArray* unmanagedObject = this.GetUnmanagedObject();
      if (unmanagedObject != null)
      {
        Module1.ZcDbVoidPtrArray_Destruct(unmanagedObject, 0);
        Module1.delete((void*) unmanagedObject, 24UL);
      }
    }

    public int Count
    {
      get
      {
        return this.mpItems.Count;
      }
    }

    public virtual bool IsSynchronized
    {
      get
      {
        return false;
      }
    }

    public virtual object SyncRoot
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Read-only; any index outside 0 to Count-1 throws ArgumentOutOfRangeException.
    /// </summary>
    public LookupColumnDescriptor this[int index]
    {
      get
      {
        if ((index >= 0) && (index < this.Count))
        {
          return (LookupColumnDescriptor) this.mpItems[index];
        }
        throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Writes item i to position i + index; 3 items with index 2 fill arr[2], arr[3] and arr[4].
    /// The typed overload below reaches this method through the ICollection cast.
    /// </summary>
    public virtual void CopyTo(Array arr, int index)
    {
      for (int i = 0; i < this.Count; i++)
      {
        arr.SetValue(this[i], i + index);
      }
    }

    public void CopyTo(LookupColumnDescriptor[] arr, int index)
    {
      ((ICollection) this).CopyTo(arr, index);
    }

    public virtual IEnumerator GetEnumerator()
    {
      return new LookupColumnDescriptorCollectionEnumerator(this);
    }

    public int Add(LookupColumnDescriptor value)
    {
      return this.mpItems.Add(value);
    }

    /// <summary>
    /// ArrayList.Remove drops only the first match and does nothing if the item is absent.
    /// </summary>
    public void Remove(LookupColumnDescriptor value)
    {
      this.mpItems.Remove(value);
    }

    public void RemoveAt(int index)
    {
      this.mpItems.RemoveAt(index);
    }

    public void Insert(int index, LookupColumnDescriptor value)
    {
      this.mpItems.Insert(index, value);
    }

    public void Clear()
    {
      this.mpItems.Clear();
    }
  }
}
