using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The enumeration of a block table record's entities (BlockTableRecord.cs,
	// BlockTableRecordEnumerator.cs, BlockTableRecordIterator.cs) and the count of handlers of the
	// BlockInsertionPoints event, whose first handler hooks the native notification and whose last
	// unhooks it.
	public partial class BlockTableRecord : IEnumerable
	{
		private static int s_insPtHandlerCount;

		/// <summary>
		/// A new iterator over the entity ids, from the first, skipping erased ones as this record
		/// is set to.
		/// </summary>
		public unsafe BlockTableRecordEnumerator GetEnumerator()
		{
			ZcDbBlockTableRecordIterator* pIterator = null;
			Interop.Check((int)Module1.BlockTableRecordNewIterator(GetUnmanagedObject(), &pIterator, true, m_bSkipDeleted));
			return new BlockTableRecordEnumerator((IntPtr)pIterator, true, m_bSkipDeleted);
		}

		private static void IncrementInsPtHandlerCount()
		{
			if (s_insPtHandlerCount++ == 0)
			{
				Module1.BlockInsertionPointsHook(true);
			}
		}

		private static void DecrementInsPtHandlerCount()
		{
			if (s_insPtHandlerCount > 0 && --s_insPtHandlerCount == 0)
			{
				Module1.BlockInsertionPointsHook(false);
			}
		}
	}

	public sealed partial class BlockTableRecordEnumerator
	{
		internal unsafe BlockTableRecordEnumerator(IntPtr unmanagedPointer, bool autoDelete, bool skipDeleted) : base(unmanagedPointer, autoDelete)
		{
			m_bSkipDeleted = skipDeleted;
			m_bBeforeFirst = true;
		}

		/// <summary>
		/// The iterator starts on the first entity, so the first call only leaves the start.
		/// </summary>
		public unsafe bool MoveNext()
		{
			if (m_bBeforeFirst)
			{
				m_bBeforeFirst = false;
			}
			else
			{
				ImpMethods.ZcDbBlockTableRecordIterator_step(GetUnmanagedObject(), true, m_bSkipDeleted);
			}
			return !ImpMethods.ZcDbBlockTableRecordIterator_done(GetUnmanagedObject());
		}

		public unsafe void Reset()
		{
			m_bBeforeFirst = true;
			ImpMethods.ZcDbBlockTableRecordIterator_start(GetUnmanagedObject(), true, m_bSkipDeleted);
		}

		public unsafe ObjectId Current
		{
			get
			{
				ZcDbObjectId id = new ZcDbObjectId();
				Interop.Check((int)ImpMethods.ZcDbBlockTableRecordIterator_getEntityId(GetUnmanagedObject(), &id));
				return new ObjectId(&id);
			}
		}
	}

	internal partial class BlockTableRecordIterator
	{
		public virtual unsafe object Current
		{
			get
			{
				ZcDbObjectId id = new ZcDbObjectId();
				Interop.Check((int)ImpMethods.ZcDbBlockTableRecordIterator_getEntityId(GetImpObj(), &id));
				return new ObjectId(&id);
			}
		}
	}
}
