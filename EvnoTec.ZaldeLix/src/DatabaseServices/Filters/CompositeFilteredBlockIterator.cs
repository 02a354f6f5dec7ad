/*
 * Wraps a native composite filtered block iterator. GetImpObj reinterprets UnmanagedObject as a
 * ZcDbCompositeFilteredBlockIterator pointer, and the constructor hands the pointer and its
 * auto-delete flag to DisposableWrapper.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;


namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
	[Wrapper("AcDbCompositeFilteredBlockIterator")]
	public unsafe partial class CompositeFilteredBlockIterator : DisposableWrapper, IEnumerator
	{
		internal ZcDbCompositeFilteredBlockIterator* GetImpObj()
		{
			return (ZcDbCompositeFilteredBlockIterator*)this.UnmanagedObject.ToPointer();
		}

		internal CompositeFilteredBlockIterator(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
