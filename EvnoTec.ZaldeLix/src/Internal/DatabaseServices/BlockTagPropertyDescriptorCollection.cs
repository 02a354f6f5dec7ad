/*
 * Owns a native tag descriptor array and exposes it as an ICollection. Enumeration hands out
 * descriptor views that read through this object's native pointer on each access, so they stay
 * tied to its lifetime.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using System.Collections;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbBlockTagPropertyDescriptorArray")]
  public partial class BlockTagPropertyDescriptorCollection : DisposableWrapper, ICollection
  {
    internal unsafe ZcDbBlockTagPropertyDescriptorArray* GetUnmanagedObject()
    {
      return (ZcDbBlockTagPropertyDescriptorArray*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Calls the native destructor first and then frees the memory; a null pointer skips both
    /// steps.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      ZcDbBlockTagPropertyDescriptorArray* unmanagedObject = this.GetUnmanagedObject();
      if (unmanagedObject != null)
      {
        Module1.ZcDbBlockTagPropertyDescriptorArray_Destruct(unmanagedObject, 0);
        Module1.delete((void*) unmanagedObject, 24UL);
      }
    }

    /// <summary>
    /// Reports no synchronization, and SyncRoot returns no lock object, so callers must guard
    /// concurrent access themselves.
    /// </summary>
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

    public void CopyTo(BlockTagPropertyDescriptor[] arr, int index)
    {
      ((ICollection) this).CopyTo(arr, index);
    }

    public virtual IEnumerator GetEnumerator()
    {
      return new BlockTagPropertyDescriptorCollectionEnumerator(this);
    }
  }
}
