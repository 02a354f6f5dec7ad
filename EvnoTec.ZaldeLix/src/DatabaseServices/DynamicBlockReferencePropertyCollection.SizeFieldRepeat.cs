/*
 * Presents the native property array of a block reference as a non-generic .NET collection. Count
 * and the indexer read the array's size field directly from native memory on each call, so no
 * managed copy of the array is kept. Each element is a new DynamicBlockReferenceProperty holding
 * this collection and an index, created on demand. The constructor keeps the owning
 * BlockReference, and releasing the wrapper tears down the native array through
 * DeleteUnmanagedObject.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;

using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDynBlockReferencePropertyArray")]
	public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
	{
		internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, bool autoDelete, BlockReference reference) : 
            base(unmanagedPointer, autoDelete) 
        {
			// The flag stays false only if storing the reference throws; the finally block then
			// disposes the base wrapper so the native object is released, because the caller never
			// receives this instance.
			bool flag = false;
			try 
            {
				mpRef = reference;
				flag = true;
			}
			finally 
            {
				if (!flag) 
                {
					base.Dispose(true);
				}
			}
		}

        /// <summary>
        /// The typed overload runs through the explicit ICollection.CopyTo, which calls the
        /// internal CopyTo, so all of its argument checks apply.
        /// </summary>
        public void CopyTo(DynamicBlockReferenceProperty[] array, int index) 
        {
			((ICollection)this).CopyTo(array, index);
		}

        internal unsafe void CopyTo(Array array, int index) 
        {
			if (array == null) 
            {
				throw new ArgumentNullException();
			}
			if (index < 0) 
            {
				throw new ArgumentOutOfRangeException();
			}
			// The range must fit the whole collection, e.g. Count 3 into length 5 passes at index
			// 2 (2 + 3 = 5) but fails at index 3. Because index must also be below Length, copying
			// into an empty array always throws, even when Count is 0.
			if (array.Rank == 1 && index < array.Length && index + this.Count <= array.Length) 
            {
				int num = 0;
				while (num < ((ZcDbDynBlockReferencePropertyArray*)this.GetUnmanagedObject())->size) 
                {
					array.SetValue(new DynamicBlockReferenceProperty(this, num), num + index);
					num++;
				}
				return;
			}
			throw new ArgumentException();
		}

		void ICollection.CopyTo(Array array, int index) 
        {
			this.CopyTo(array, index);
		}

        internal unsafe ZcDbDynBlockReferencePropertyArray* GetUnmanagedObject() 
        {
			return (ZcDbDynBlockReferencePropertyArray*)base.UnmanagedObject.ToPointer();
		}

		protected override unsafe void DeleteUnmanagedObject() 
        {
			ZcDbDynBlockReferencePropertyArray* unmanagedObject = this.GetUnmanagedObject();
			if (unmanagedObject != null) 
            {
				// The native array is disposed before its storage is deleted, and a null pointer
				// skips both steps.
				OdRxDynBlockReferencePropertyArray.Dispose(unmanagedObject);
				ZcDbDynBlockReferencePropertyArray.delete(unmanagedObject);
			}
		}

		public IEnumerator GetEnumerator() 
        {
			return new DynamicBlockReferencePropertyCollectionEnumerator(this);
		}

		public unsafe int Count 
        {
			get 
            {
				return this.GetUnmanagedObject()->size;
			}
		}

        public unsafe DynamicBlockReferenceProperty this[int i] 
        {
			get 
            {
				// Valid indexes run from 0 to size - 1; anything else throws ArgumentException
				// rather than ArgumentOutOfRangeException.
				if (i >= 0 && i < this.GetUnmanagedObject()->size) 
                {
					return new DynamicBlockReferenceProperty(this, i);
				}
				throw new ArgumentException();
			}
		}

        [SpecialName]
        internal object get_SyncRoot()
        {
            return null;
        }

        [SpecialName]
        internal bool get_IsSynchronized() 
        {
            return false;
        }

        object ICollection.SyncRoot
        {
            get
            {
                return get_SyncRoot();
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return get_IsSynchronized();
            }
        }
	}
}
