/*
 * Wraps a native block table record and adds a process-wide BlockInsertionPoints event and a
 * per-instance skip-deleted flag. New records start with the flag set, and Copy builds a second
 * wrapper around the same native pointer with autoDelete false, carrying the flag across. Handlers
 * live in one static delegate that every instance shares, and subscribing or unsubscribing also
 * updates a handler count through the Increment and Decrement helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbBlockTableRecord")]
	public partial class BlockTableRecord : SymbolTableRecord
	{
		internal unsafe ZcDbBlockTableRecord* GetUnmanagedObject()
		{
			return (ZcDbBlockTableRecord*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		protected internal BlockTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
			// The flag becomes true only after the body finishes, so if an exception escapes, the
			// finally block disposes the half-built wrapper.
			bool flag = false;
			try
			{
				m_bSkipDeleted = true;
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

		public static readonly string ModelSpace = "*MODEL_SPACE";
		public static readonly string PaperSpace = "*PAPER_SPACE";
		public static event BlockInsertionPointsEventHandler BlockInsertionPoints
		{
			add
			{
				// The count rises before the handler is combined and falls only after it has been
				// removed.
				IncrementInsPtHandlerCount();
				m_blockInsertionPoints = (BlockInsertionPointsEventHandler)Delegate.Combine(m_blockInsertionPoints, value);
			}
			remove
			{
				m_blockInsertionPoints = (BlockInsertionPointsEventHandler)Delegate.Remove(m_blockInsertionPoints, value);
				DecrementInsPtHandlerCount();
			}
		}
		public static void raise_BlockInsertionPoints(object sender, BlockInsertionPointsEventArgs arguments)
		{
			if (m_blockInsertionPoints != null)
			{
				m_blockInsertionPoints(sender, arguments);
			}
		}
		static BlockInsertionPointsEventHandler m_blockInsertionPoints;
		static int m_nInsPtCount = 0;

		bool m_bSkipDeleted;

		protected internal virtual unsafe BlockTableRecord Copy()
		{
			IntPtr value = new IntPtr(GetUnmanagedObject());
			BlockTableRecord blockTableRecord = (BlockTableRecord)RXObject.Create(value, false);
			blockTableRecord.m_bSkipDeleted = m_bSkipDeleted;
			return blockTableRecord;
		}
		protected virtual IEnumerator IEnumerable_GetEnumerator()
		{
			return this.GetEnumerator();
		}
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.IEnumerable_GetEnumerator();
		}
		protected bool SkipDeleted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bSkipDeleted;
			}
		}
	}
}
