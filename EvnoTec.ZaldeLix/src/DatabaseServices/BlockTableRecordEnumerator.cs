/*
 * Enumerates block table record contents through a native iterator, keeping before-first and
 * skip-deleted flags; the non-generic Current returns the typed Current property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbBlockTableRecordIterator")]
	public sealed partial class BlockTableRecordEnumerator : DisposableWrapper, IEnumerator
	{
		bool m_bBeforeFirst;
		bool m_bSkipDeleted;
		internal unsafe ZcDbBlockTableRecordIterator* GetUnmanagedObject()
		{
			return (ZcDbBlockTableRecordIterator*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.Current;
			}
		}
	}
}
