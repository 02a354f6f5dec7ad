/*
 * Presents an unmanaged crossing array as an IList of MPolygonCrossing on top of
 * DisposableWrapper. Typed and object-based overloads sit side by side, so the class satisfies
 * IList and ICollection while also offering strongly typed calls. Every list member shown throws
 * NotSupportedException, including Count, both indexers, GetEnumerator and the IsReadOnly,
 * IsFixedSize, IsSynchronized and SyncRoot properties. A foreach over the collection therefore
 * fails at GetEnumerator, and disposal is the only path that reaches native code.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbMPolygonCrossingArray")]
    public sealed class MPolygonCrossingCollection : DisposableWrapper, IList, ICollection, IEnumerable
	{
		internal unsafe ZcDbMPolygonCrossingArray* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbMPolygonCrossingArray*)((void*)intPtr);
		}

		internal MPolygonCrossingCollection(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
			base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// For a non-null pointer, imw runs on the array first and delete then releases the memory.
		/// Swapping the two calls would hand imw a freed pointer.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			ZcDbMPolygonCrossingArray* unmanagedObject = this.GetUnmanagedObject();
			if (unmanagedObject != null)
			{
				Module1.imw(unmanagedObject);
				Module1.delete((void*)unmanagedObject, 24UL);
			}
		}

        public int Add(object value)
		{
			throw new NotSupportedException();
		}

        public int Add(MPolygonCrossing value)
		{
			throw new NotSupportedException();
		}

        public void Clear()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// MarshalAs U1 makes this bool return a single byte when the method is called across the
		/// interop boundary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(object value)
		{
			throw new NotSupportedException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(MPolygonCrossing value)
		{
			throw new NotSupportedException();
		}

        public void CopyTo(Array array, int index)
		{
			throw new NotSupportedException();
		}

        public void CopyTo(MPolygonCrossing[] myarray, int index)
		{
			throw new NotSupportedException();
		}

        public IEnumerator GetEnumerator()
		{
			throw new NotSupportedException();
		}

        public int IndexOf(object value)
		{
			throw new NotSupportedException();
		}

        public int IndexOf(MPolygonCrossing value)
		{
			throw new NotSupportedException();
		}

        public void Insert(int index, object value)
		{
			throw new NotSupportedException();
		}

        public void Insert(int index, MPolygonCrossing value)
		{
			throw new NotSupportedException();
		}

        public void Remove(object value)
		{
			throw new NotSupportedException();
		}

        public void Remove(MPolygonCrossing value)
		{
			throw new NotSupportedException();
		}

        public void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

        public int Count
		{
			get
			{
				throw new NotSupportedException();
			}
		}

        /// <summary>
        /// IndexerName makes this indexer appear to other .NET languages and to reflection as a
        /// property named BUGG instead of the default Item.
        /// </summary>
        [IndexerName("BUGG")]
		public MPolygonCrossing this[int index]
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// The explicit IList indexer is what callers reach through an IList reference. It throws
		/// in the same way as the typed indexer.
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotSupportedException();
			}
		}

		public bool IsFixedSize
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotSupportedException();
			}
		}

		public bool IsSynchronized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotSupportedException();
			}
		}

		public object SyncRoot
		{
			get
			{
				throw new NotSupportedException();
			}
		}
	}
}
