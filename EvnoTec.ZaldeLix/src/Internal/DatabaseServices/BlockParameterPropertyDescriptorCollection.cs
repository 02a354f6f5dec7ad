/*
 * Owns a native descriptor array and lets callers walk it as an ICollection. Enumeration yields
 * descriptor views that read entries by index through this object's native pointer on every
 * access, so those views stay tied to this object's lifetime.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using System.Collections;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbBlkParamPropertyDescriptorArray")]
  public partial class BlockParameterPropertyDescriptorCollection : DisposableWrapper, ICollection
  {
    internal unsafe ZcDbBlkParamPropertyDescriptorArray* GetUnmanagedObject()
    {
      return (ZcDbBlkParamPropertyDescriptorArray*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Runs the native destructor before freeing the memory, and skips both when the pointer is
    /// null.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      ZcDbBlkParamPropertyDescriptorArray* unmanagedObject = this.GetUnmanagedObject();
      if (unmanagedObject != null)
      {
        Module1.ZcDbBlkParamPropertyDescriptorArray_Destruct(unmanagedObject, 0);
        Module1.delete((void*) unmanagedObject, 24UL);
      }
    }

    /// <summary>
    /// Reports no synchronization, and SyncRoot gives no lock object, so callers must coordinate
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

    public void CopyTo(BlockParameterPropertyDescriptor[] arr, int index)
    {
      ((ICollection) this).CopyTo(arr, index);
    }

    public virtual IEnumerator GetEnumerator()
    {
      return new BlockParameterPropertyDescriptorCollectionEnumerator(this);
    }
  }
}
