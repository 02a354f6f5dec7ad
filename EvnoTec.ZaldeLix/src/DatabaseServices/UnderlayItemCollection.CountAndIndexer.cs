using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The items of an underlay file (UnderlayItemCollection.cs), read from the native file; an item
	// is owned by its wrapper.
	public sealed partial class UnderlayItemCollection
	{
		public unsafe int Count => Module1.UnderlayFileItemCount(m_UnderlayFile.GetUnmanagedObject());

		public unsafe UnderlayItem this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}
				return new UnderlayItem((nint)Module1.UnderlayFileGetItem(m_UnderlayFile.GetUnmanagedObject(), index), true);
			}
		}
	}
}
