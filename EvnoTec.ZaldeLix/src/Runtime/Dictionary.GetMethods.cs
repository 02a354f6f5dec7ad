/*
 * Adapts a native string-keyed RX dictionary to the non-generic IDictionary interface. Each
 * explicit interface member forwards to a protected virtual hook or get_ method, so subclasses can
 * replace single behaviours. The hooks cast keys to String and values to RXObject, then call the
 * class's own At, AtPut, Contains and Remove. Keys and Values are built by walking the dictionary
 * enumerator into new ArrayList snapshots.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;


namespace EvnoTec.ZaldeLix.Runtime {

	[Wrapper("AcRxDictionary")]
	public partial class Dictionary : RXObject, IDictionary
    {
		internal unsafe   ZcRxDictionary* GetUnmanagedObject() 
        {
            return (ZcRxDictionary*)UnmanagedObject.ToPointer();
		}

		protected internal Dictionary(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete) { }

        protected virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return IEnumerable_GetEnumerator();
        }

        protected virtual void IDictionary_Add(object key, object value)
        {
            // Add and the indexer setter both go through AtPut, so they behave alike when the key
            // is already present. A non-string key or non-RXObject value throws
            // InvalidCastException at the cast.
            AtPut((String)key, (RXObject)value);
        }

        void IDictionary.Add(object key, object value)
        {
            IDictionary_Add(key, value);
        }

        protected virtual void IDictionary_Clear()
        {
            // Clear through IDictionary always throws unless a subclass overrides this hook.
            throw new NotSupportedException();
        }

        void IDictionary.Clear()
        {
            IDictionary_Clear();
        }

        protected virtual bool IDictionary_Contains(object key)
        {
            return Contains((String)key);
        }

        bool IDictionary.Contains(object key)
        {
            return IDictionary_Contains(key);
        }

        protected virtual void IDictionary_Remove(object key)
        {
            Remove((String)key);
        }

        void IDictionary.Remove(object key)
        {
            IDictionary_Remove(key);
        }

        Object IDictionary.this[object key]
        {
            get
            {
                // A key of another type throws InvalidCastException here. A null key casts to a
                // null String and is passed on to At.
                return At((String)key);
            }
            set
            {
                AtPut((String)key, (RXObject)value);
            }
        }

        [SpecialName]
        protected virtual bool get_IsFixedSize() 
        {
            return false;
        }

        [SpecialName]
        protected virtual bool get_IsReadOnly() 
        {
            return false;
        }

        [SpecialName]
        protected virtual bool get_IsSynchronized() 
        {
            return false;
        }

        [SpecialName]
        protected virtual ICollection get_Keys() 
        {
            // The list is filled once at call time, so later changes to the dictionary do not show
            // in it. An empty dictionary yields an empty list.
            IDictionaryEnumerator enumerator = GetEnumerator();
            ArrayList keys = new ArrayList();
            if (enumerator.MoveNext())
            {
                do
                {
                    keys.Add(enumerator.Key);
                } while (enumerator.MoveNext());
            }

            return keys;
        }

        [SpecialName]
        protected virtual Object get_SyncRoot() 
        {
            // No lock object is offered, so callers cannot synchronize on SyncRoot.
            return null;
        }

        [SpecialName]
        protected virtual ICollection get_Values() 
        {
            IDictionaryEnumerator enumerator = GetEnumerator();
            // Same walk as get_Keys, but the list named keys collects each entry's Value.
            ArrayList keys = new ArrayList();
            if (enumerator.MoveNext())
            {
                do
                {
                    keys.Add(enumerator.Value);
                } while (enumerator.MoveNext());
            }

            return keys;
        }

        bool IDictionary.IsFixedSize
        {
            get
            {
                return get_IsFixedSize();
            }
        }

        bool IDictionary.IsReadOnly
        {
            get
            {
                return get_IsReadOnly();
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return get_IsSynchronized();
            }
        }

        ICollection IDictionary.Keys
        {
            get
            {
                return get_Keys();
            }
        }

        Object ICollection.SyncRoot
        {
            get
            {
                return get_SyncRoot();
            }
        }

        ICollection IDictionary.Values
        {
            get
            {
                return get_Values();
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
                // Reported as sorted in every case. Keys and Values still come back in whatever
                // order the enumerator yields.
                return true;
            }
        }

        /// <summary>
        /// The typed indexer takes a string key and an RXObject value, so unlike the IDictionary
        /// indexer it does no casts.
        /// </summary>
        public virtual RXObject this[string s]
        {
            get
            {
                return At(s);
            }
            set
            {
                AtPut(s, value);
            }
        }
    }
}
