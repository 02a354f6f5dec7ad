using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The list members of Curve3dCollection (Curve3dCollection.cs) over its native array of curves;
    // an item is a wrapper of the native curve, which the array keeps owning.
    public sealed partial class Curve3dCollection
    {
        public unsafe int Count => Module1.Curve3dArrayLength(GetUnmanagedObject());

        public unsafe Curve3d this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                // Each read wraps the native pointer anew without ownership, so two reads of one
                // index give two distinct wrappers of the same native curve.
                return Curve3d.Create(Module1.Curve3dArrayAt(GetUnmanagedObject(), index));
            }
            set
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                // Only the native pointer of value goes across. A null value throws when its
                // pointer is fetched.
                Module1.Curve3dArraySetAt(GetUnmanagedObject(), index, (ZcGeCurve3d*)value.GetUnmanagedObject());
            }
        }

        public int Add(Curve3d value)
        {
            // Insert at Count appends. Count is read again afterwards, so with 3 items the new one
            // sits at index 3 and 3 is returned.
            Insert(Count, value);
            return Count - 1;
        }

        public unsafe void Insert(int index, Curve3d value)
        {
            // index may equal Count, which appends at the end.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Curve3dArrayInsertAt(GetUnmanagedObject(), index, (ZcGeCurve3d*)value.GetUnmanagedObject());
        }

        /// <summary>
        /// The index of the same native curve, or -1.
        /// </summary>
        public unsafe int IndexOf(Curve3d value)
        {
            for (int i = 0; i < Count; i++)
            {
                // Compares native pointers. A different wrapper of the same native curve matches,
                // while an equal but separate curve does not.
                if (Module1.Curve3dArrayAt(GetUnmanagedObject(), i) == (ZcGeCurve3d*)value.GetUnmanagedObject())
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(Curve3d value) => IndexOf(value) >= 0;

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Curve3dArrayRemoveAt(GetUnmanagedObject(), index);
        }

        public void Remove(Curve3d value)
        {
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public unsafe void Clear()
        {
            // Only the logical length drops to zero, and Count reads 0 afterwards.
            Module1.Curve3dArraySetLogicalLength(GetUnmanagedObject(), 0);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            // Each element is a fresh wrapper from the indexer. array must have room for Count
            // items from index on.
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }
    }
}
