/*
 * Adapts the native dictionary wrapper to the non-generic IDictionary interface. Most interface
 * members forward to protected virtual hooks, which subclasses can override, and these in turn
 * call the string-keyed At, AtPut, Contains and Remove. Keys are cast to string and values to
 * RXObject on the way in. Keys and Values are built on demand by walking the dictionary
 * enumerator. Clear is refused.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.Runtime
{
    [Wrapper("AcRxDictionary")]
    public partial class Dictionary : RXObject, IDictionary
    {
        internal unsafe ZcRxDictionary* GetUnmanagedObject()
        {
            IntPtr unmanagedObject = base.UnmanagedObject;
            return (ZcRxDictionary*)unmanagedObject.ToPointer();
        }
        protected internal Dictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The explicit IEnumerable.GetEnumerator goes through this hook, so a subclass can change
        /// plain enumeration without touching the dictionary GetEnumerator it falls back to.
        /// </summary>
        protected virtual IEnumerator IEnumerable_GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.IEnumerable_GetEnumerator();
        }

        protected virtual void IDictionary_Add(object key, object value)
        {
            // The key must be a string and the value an RXObject or null. Any other type throws
            // InvalidCastException from the cast, and the Contains and Remove hooks cast keys the
            // same way.
            AtPut((string)key, (RXObject)value);
        }

        void IDictionary.Add(object key, object value)
        {
            this.IDictionary_Add(key, value);
        }

        protected virtual void IDictionary_Clear()
        {
            // IDictionary.Clear always throws NotSupportedException unless a subclass overrides
            // this hook.
            throw new NotSupportedException();
        }

        void IDictionary.Clear()
        {
            this.IDictionary_Clear();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool IDictionary_Contains(object key)
        {
            return Contains((string)key);
        }

        bool IDictionary.Contains(object key)
        {
            return this.IDictionary_Contains(key);
        }

        protected virtual void IDictionary_Remove(object key)
        {
            Remove((string)key);
        }

        void IDictionary.Remove(object key)
        {
            this.IDictionary_Remove(key);
        }

        /// <summary>
        /// This indexer calls At and AtPut directly, so overriding the public string indexer does
        /// not change what IDictionary callers get.
        /// </summary>
        object IDictionary.this[object key]
        {
            get
            {
                return At((string)key);
            }
            set
            {
                AtPut((string)key, (RXObject)value);
            }
        }

        public virtual bool DeletesObjects => false;

        public virtual bool IsSorted => true;

        public virtual RXObject this[string key]
        {
            get
            {
                return At(key);
            }
            set
            {
                AtPut(key, value);
            }
        }

        protected virtual bool IsFixedSize
        {
            [SpecialName]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        protected virtual bool IsReadOnly
        {
            [SpecialName]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        protected virtual bool IsSynchronized
        {
            [SpecialName]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        protected virtual ICollection Keys
        {
            [SpecialName]
            get
            {
                // Each call walks the whole enumerator and copies every key into a new ArrayList,
                // so the result is a snapshot. An empty dictionary gives an empty list.
                IDictionaryEnumerator enumerator = GetEnumerator();
                ArrayList list = new ArrayList();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        list.Add(enumerator.Key);
                    }
                    while (enumerator.MoveNext());
                }
                return list;
            }
        }

        protected virtual object SyncRoot
        {
            [SpecialName]
            get
            {
                // A null SyncRoot means ICollection callers get no object to lock on, which
                // matches IsSynchronized returning false.
                return null;
            }
        }

        protected virtual ICollection Values
        {
            [SpecialName]
            get
            {
                // Values builds its snapshot the same way from each entry's Value, and returns a
                // new list on every call.
                IDictionaryEnumerator enumerator = GetEnumerator();
                ArrayList list = new ArrayList();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        list.Add(enumerator.Value);
                    }
                    while (enumerator.MoveNext());
                }
                return list;
            }
        }

        bool IDictionary.IsFixedSize => IsFixedSize;

        bool IDictionary.IsReadOnly => IsReadOnly;

        bool ICollection.IsSynchronized => IsSynchronized;

        object ICollection.SyncRoot => SyncRoot;

        ICollection IDictionary.Keys => Keys;

        ICollection IDictionary.Values => Values;
    }
}
