using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The collection members of GripDataCollection (over the native array of grip data; an item is
    // the managed GripData its native grip holds, else a wrapper of it) and of GripModeCollection
    // (over its managed list; GripMode.cs).
    public sealed partial class GripDataCollection
    {
        public unsafe int Count => Module1.GripDataPtrArrayLength(GetUnmanagedObject());

        public unsafe GripData this[int index]
        {
            get
            {
                // Count is asked of the native array on each call, so the check reflects its
                // current length.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                ZcDbGripData* grip = Module1.GripDataPtrArrayAt(GetUnmanagedObject(), index);
                // A grip that belongs to a managed GripData carries a handle back to it. Returning
                // that object keeps identity; otherwise each read builds a new wrapper.
                jp* handle = Module1.GripDataManagedHandle(grip);
                GripData target = handle == null ? null : Module1.GetGripDataTarget(handle);
                return target ?? new GripData((IntPtr)grip, false);
            }
        }

        public unsafe void Add(GripData item)
        {
            ThrowIfReadOnly();
            Module1.GripDataPtrArrayAppend(GetUnmanagedObject(), item.GetUnmanagedObject());
        }

        public unsafe void Clear()
        {
            ThrowIfReadOnly();
            Module1.GripDataPtrArraySetLogicalLength(GetUnmanagedObject(), 0);
        }

        /// <summary>
        /// Entries are matched by native pointer, so two wrappers of the same native grip are equal
        /// here.
        /// </summary>
        private unsafe int IndexOf(GripData item)
        {
            // Count is re-read from the native array on every pass.
            for (int i = 0; i < Count; i++)
            {
                if (Module1.GripDataPtrArrayAt(GetUnmanagedObject(), i) == item.GetUnmanagedObject())
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(GripData item) => IndexOf(item) >= 0;

        /// <summary>
        /// Items fill the array from arrayIndex upwards. An array too short throws
        /// IndexOutOfRangeException part way through.
        /// </summary>
        public void CopyTo(GripData[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public unsafe bool Remove(GripData item)
        {
            ThrowIfReadOnly();
            // Only the first entry with the same native pointer is removed.
            int index = IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            Module1.GripDataPtrArrayRemoveAt(GetUnmanagedObject(), index);
            return true;
        }
    }

}
