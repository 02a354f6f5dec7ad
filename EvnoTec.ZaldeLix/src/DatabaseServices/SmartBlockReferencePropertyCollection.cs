/*
 * Exposes a native ZcDbTagBlockReferencePropertyArray as an enumerable collection of
 * SmartBlockReferenceProperty items. Only code in the same assembly can create it, together with a
 * BlockReference that it stores. Each call to GetEnumerator hands out a fresh
 * SmartBlockReferencePropertyCollectionEnumerator over this collection.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
 [Wrapper("ZcDbTagBlockReferencePropertyArray")]
public sealed partial class SmartBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
{

 internal SmartBlockReferencePropertyCollection( IntPtr unmanagedPointer, bool autoDelete, BlockReference reference ) : base( unmanagedPointer, autoDelete )
  {
    // The flag stays true only if the body throws before it finishes. In that case the finally
    // block disposes the base wrapper that is already built around the pointer.
    bool check_for_finalization_since_constructor_threw_exception = true;
    try{
      mpRef = reference;
      check_for_finalization_since_constructor_threw_exception = false;
    }
    finally{
      if( check_for_finalization_since_constructor_threw_exception )
      {
        Dispose( true );
      }
    }
  }

/// <summary>
/// Goes through the ICollection overload that takes an Array, so a typed array is filled the same
/// way as an untyped one.
/// </summary>
public void CopyTo( SmartBlockReferenceProperty[] a, int index )
  {
     ((ICollection)this).CopyTo((Array)a,  index );
  }




internal unsafe ZcDbTagBlockReferencePropertyArray* GetUnmanagedObject()
 {
  if( null == (DisposableWrapper) this  )
  {
    return (ZcDbTagBlockReferencePropertyArray*) (int) 0;
  }
                  IntPtr ptr = this.UnmanagedObject;
                  return (ZcDbTagBlockReferencePropertyArray*) ptr.ToPointer();
}


public IEnumerator GetEnumerator()
{
  return( new SmartBlockReferencePropertyCollectionEnumerator( this ) );
}


internal object SyncRoot
        {
            get
            {
                return null;
            }

        }


internal bool IsSynchronized
        {
            get
            {
                return false;
            }

        }

  
}//End Class;

}
