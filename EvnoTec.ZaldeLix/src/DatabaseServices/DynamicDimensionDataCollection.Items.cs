using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The count and the items of DynamicDimensionDataCollection (DynamicDimensionDataCollection.cs),
    // over the native array; an item wraps the native dimension data, which the array keeps owning.
    public sealed partial class DynamicDimensionDataCollection
    {
        public unsafe int Count => Module1.DimDataPtrArrayLength(GetUnmanagedObject());

        public unsafe DynamicDimensionData this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return new DynamicDimensionData((IntPtr)Module1.DimDataPtrArrayAt(GetUnmanagedObject(), index), false);
            }
        }
    }
}
