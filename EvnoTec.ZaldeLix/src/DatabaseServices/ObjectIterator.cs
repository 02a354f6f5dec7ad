/*
 * Adapts a native object iterator to IEnumerator for a single forward pass. MoveNext does not step
 * on its first call, so the first Done check sees the starting position. On each later call it
 * steps once before checking Done.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbObjectIterator")]
	public sealed partial class ObjectIterator : RXObject, IEnumerator
	{
		bool m_bBeforeFirst;
		internal unsafe ZcDbObjectIterator* GetUnmanagedObject()
		{
			return (ZcDbObjectIterator*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}
		internal ObjectIterator(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
			// If setting the field throws, the finally block disposes the wrapper.
			bool flag = false;
			try
			{
				m_bBeforeFirst = true;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					Dispose(true);
				}
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MoveNext()
		{
			if (m_bBeforeFirst)
			{
				m_bBeforeFirst = false;
			}
			else
			{
				UnsafeNativeMethods.ZcDbObjectIterator.Step(GetUnmanagedObject(), false, true);
			}
			return !UnsafeNativeMethods.ZcDbObjectIterator.Done(GetUnmanagedObject());
		}
		public void Reset()
		{
			// Restarting is not supported, so a new pass needs a new iterator, for example from
			// another GetEnumerator call.
			throw new InvalidOperationException();
		}
	}
}
