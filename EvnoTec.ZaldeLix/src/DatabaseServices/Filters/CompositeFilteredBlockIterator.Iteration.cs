using System;

namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
	// The enumeration of CompositeFilteredBlockIterator (CompositeFilteredBlockIterator.cs) over the
	// native iterator: MoveNext steps to the next id the filters let through.
	public unsafe partial class CompositeFilteredBlockIterator
	{
		private ObjectId m_current;

		public bool MoveNext()
		{
			ZcDbObjectId id = new ZcDbObjectId();
			Module1.CompositeFilteredBlockIteratorNext(GetImpObj(), &id);
			m_current = new ObjectId(&id);
			return id.m_val != 0;
		}

		public void Reset()
		{
			Module1.CompositeFilteredBlockIteratorStart(GetImpObj());
		}

		public object Current => m_current;
	}
}
