using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The layers of an underlay reference (UnderlayLayerCollection.cs), read from the native
	// reference; each layer is a copy owned by its wrapper.
	public sealed partial class UnderlayLayerCollection
	{
		public unsafe int Count => Module1.UnderlayReferenceLayerCount(m_pRef.GetUnmanagedObject());

		public unsafe UnderlayLayer this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}
				return new UnderlayLayer((nint)Module1.UnderlayReferenceGetLayer(m_pRef.GetUnmanagedObject(), index), true);
			}
		}
	}
}
