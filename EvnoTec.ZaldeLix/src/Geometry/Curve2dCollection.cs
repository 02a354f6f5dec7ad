using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The list members of Curve2dCollection (LinearEntity2d.cs) over its native array of curves;
    // an item is a wrapper of the native curve, which the array keeps owning.
    public sealed partial class Curve2dCollection
    {
        /// <summary>
        /// A new empty native array of curves of its own.
        /// </summary>
        public unsafe Curve2dCollection() : base((IntPtr)Module1.Curve2dArrayNew(), true)
        {
        }

        /// <summary>
        /// Wraps a native array of curves (a hatch loop's edges), which its owner keeps.
        /// </summary>
        internal unsafe Curve2dCollection(km* curves) : base((IntPtr)curves, false)
        {
        }

        public unsafe int Count => Module1.Curve2dArrayLength(GetUnmanagedObject());

        public unsafe Curve2d this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return Curve2d.Create(Module1.Curve2dArrayAt(GetUnmanagedObject(), index));
            }
            set
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                Module1.Curve2dArraySetAt(GetUnmanagedObject(), index, (ZcGeCurve2d*)value.GetUnmanagedObject());
            }
        }

        public int Add(Curve2d value)
        {
            Insert(Count, value);
            return Count - 1;
        }

        public unsafe void Insert(int index, Curve2d value)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Curve2dArrayInsertAt(GetUnmanagedObject(), index, (ZcGeCurve2d*)value.GetUnmanagedObject());
        }

        /// <summary>
        /// The index of the same native curve, or -1.
        /// </summary>
        public unsafe int IndexOf(Curve2d value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Module1.Curve2dArrayAt(GetUnmanagedObject(), i) == (ZcGeCurve2d*)value.GetUnmanagedObject())
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(Curve2d value) => IndexOf(value) >= 0;

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Curve2dArrayRemoveAt(GetUnmanagedObject(), index);
        }

        public void Remove(Curve2d value)
        {
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public unsafe void Clear()
        {
            Module1.Curve2dArraySetLogicalLength(GetUnmanagedObject(), 0);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }
    }
}
