using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The count and the copy of AttributeCollection (AttributeCollection.cs): the attribute ids of
	// the block reference, in its order.
	public sealed partial class AttributeCollection
	{
		public unsafe int Count => UnsafeNativeMethods.ZcDbBlockReference.AttributeCount(mpRef.GetUnmanagedObject());

		void ICollection.CopyTo(Array array, int index)
		{
			IEnumerator enumerator = GetEnumerator();
			while (enumerator.MoveNext())
			{
				array.SetValue(enumerator.Current, index++);
			}
		}
	}
}
