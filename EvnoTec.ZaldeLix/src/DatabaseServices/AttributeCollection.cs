/*
 * Exposes the attributes of one BlockReference as a non-generic collection. Enumeration asks the
 * native block reference for an attribute iterator and wraps it in an ObjectIterator. The owning
 * reference can be replaced through ISubObject.Parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class AttributeCollection : ICollection, ISubObject
	{
		BlockReference mpRef;
		internal AttributeCollection(BlockReference pRef)
		{
			mpRef = pRef;
		}
		public void CopyTo(ObjectId[] array, int index)
		{
			(this as ICollection).CopyTo(array, index);
		}

		public unsafe IEnumerator GetEnumerator()
		{
			// Each call builds a new native iterator, so separate enumerations never share a
			// position.
			IntPtr value = new IntPtr(UnsafeNativeMethods.ZcDbBlockReference.CreateAttributeIterator(mpRef.GetUnmanagedObject()));
			return new ObjectIterator(value, true);
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				return null;
			}
		}
		object ISubObject.Parent
		{
			get
			{
				return mpRef;
			}
			set
			{
				// A value that is not a BlockReference leaves mpRef null.
				mpRef = (value as BlockReference);
			}
		}
	}
}
