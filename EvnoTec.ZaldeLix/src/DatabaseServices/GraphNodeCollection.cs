/*
 * Wraps a native EmpBrepSelectionSet pointer as a list of GraphNode items. Only code in the same
 * assembly can create it, from a pointer and an autoDelete flag that are handed to
 * DisposableWrapper. It reports a growable, writable list and offers no synchronization object.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
 public sealed partial class GraphNodeCollection : DisposableWrapper, IList
{
  


/// <summary>
/// Reads the pointer held by the base wrapper and reinterprets it as the native type.
/// </summary>
internal unsafe EmpBrepSelectionSet* GetUnmanagedObject()
 {
  if( null == (DisposableWrapper) this  )
  {
    return (EmpBrepSelectionSet*) (int) 0;
  }
                  IntPtr ptr = this.UnmanagedObject;
                  return (EmpBrepSelectionSet*) ptr.ToPointer();
}


internal GraphNodeCollection( IntPtr unmanagedPointer, bool autoDelete ) : base( unmanagedPointer, autoDelete )
  {
  }


public void CopyTo( GraphNode[] arr, int index )
  {
     ICollectionCopyTo(arr,  index );
  }

bool IList.IsFixedSize
        {
            get
            {
                return false;
            }

        }
        
bool IList.IsReadOnly
        {
            get
            {
                return false;
            }

        }
        
object IList.this[ int index ]
        {
            get
            {
               return this[ index ];
            }

            // The cast throws InvalidCastException for a non-GraphNode value before the typed
            // indexer runs.
            set
            {
               this[ index ] = (GraphNode)value;
            }

        }
        

protected bool IsSynchronized
        {
                        get
            {
return false;
            }

        }


protected object SyncRoot
        {
                        get
            {
return null;
            }

        }

  
}//End Class;

}
