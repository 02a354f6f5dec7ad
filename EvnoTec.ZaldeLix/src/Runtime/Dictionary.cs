/*
 * Wraps a native ZcRxDictionary as an IDictionary keyed by string with RXObject values. Each
 * explicit IDictionary member forwards to a protected virtual IDictionary_ counterpart, so a
 * subclass can change one operation without reimplementing the interface. Those counterparts cast
 * keys to string and values to RXObject, then call At, AtPut, Contains or Remove. Keys and Values
 * are built by walking GetEnumerator.
 */
using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime
{
     [Wrapper("ZcRxDictionary")]
    public partial class Dictionary : RXObject, IDictionary
    {
      internal unsafe ZcRxDictionary* GetUnmanagedObject()
 {

                  IntPtr ptr = this.UnmanagedObject;
                  return (ZcRxDictionary*) ptr.ToPointer();
}

protected internal Dictionary( IntPtr unmanagedPointer, bool autoDelete ) : base( unmanagedPointer, autoDelete )
{
}


protected virtual IEnumerator IEnumerable_GetEnumerator()
        {
            return( this.GetEnumerator() );

        }

 IEnumerator IEnumerable.GetEnumerator()
        {
            return this.IEnumerable_GetEnumerator();

        }
 
protected virtual void IDictionary_Add( Object key, Object value )
        {
	  // A key that is not a string, or a value that is not an RXObject, throws
	  // InvalidCastException here.
	  AtPut( (string) key, (RXObject) value );

        }

 void IDictionary.Add( object key, object value)
        {
            this.IDictionary_Add( key, value );

        }

protected virtual void IDictionary_Clear()
        {
            // Clearing is refused, so entries can only be removed one at a time.
            throw( new NotSupportedException() );

        }

 void IDictionary.Clear()
        {
            this.IDictionary_Clear();

        }

protected virtual bool IDictionary_Contains( Object key )
        {
	  return Contains( (string) key );

        }

 bool IDictionary.Contains( object key)
        {
            return this.IDictionary_Contains( key );

        }

protected virtual void IDictionary_Remove( Object key )
        {
	  Remove( (string) key );

        }

 void IDictionary.Remove( object key)
        {
            this.IDictionary_Remove( key );

        }

object IDictionary.this[ object key ]
        {
            get
            {
               return At( (string) key );

            }

            set
            {
               AtPut( (string) key, (RXObject) value );

            }

        }
public virtual bool DeletesObjects
        {
            get
            {
	      return false;

            }

        }
public virtual bool IsSorted
        {
            get
            {
	      return true;

            }

        }
/// <summary>
/// Gives typed access by string key; the untyped indexer above uses the same At and AtPut calls.
/// </summary>
public virtual RXObject this[ string s ]
        {
            get
            {
	      return At( s );

            }

            set
            {
	      AtPut( s, value );

            }

        }
protected virtual bool IsFixedSize
        {
                        get
            {
return false;
            }

        }


protected virtual bool IsReadOnly
        {
                        get
            {
return false;
            }

        }


protected virtual bool IsSynchronized
        {
                        get
            {
return false;
            }

        }


/// <summary>
/// Copies every key into a new ArrayList in one pass over the enumerator. An empty dictionary gives
/// an empty list, and the list does not follow later changes. With two entries, the result holds
/// two keys in enumeration order.
/// </summary>
protected virtual ICollection Keys
        {
                        get
            {
	      IDictionaryEnumerator tmpEnum;
	      ArrayList tmpList = new ArrayList();
	      tmpEnum = GetEnumerator();
	      if( tmpEnum.MoveNext() )
	      {
		do
		{
		  tmpList.Add( tmpEnum.Key );
		}
		while( tmpEnum.MoveNext() );
	      }
	      return tmpList;

            }

        }


/// <summary>
/// No lock object is offered; a null SyncRoot and a false IsSynchronized leave locking to the
/// caller.
/// </summary>
protected virtual object SyncRoot
        {
                        get
            {
return null;
            }

        }


/// <summary>
/// Built the same way as Keys, but collects each entry's Value instead.
/// </summary>
protected virtual ICollection Values
        {
                        get
            {
	      IDictionaryEnumerator tmpEnum;
	      ArrayList tmpList = new ArrayList();
	      tmpEnum = GetEnumerator();
	      if( tmpEnum.MoveNext() )
	      {
		do
		{
		  tmpList.Add( tmpEnum.Value );
		}
		while( tmpEnum.MoveNext() );
	      }
	      return tmpList;

            }

        }

  
}//End Class;

}
