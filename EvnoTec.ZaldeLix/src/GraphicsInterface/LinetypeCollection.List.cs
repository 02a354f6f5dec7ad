namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.DatabaseServices;

    // The list members of LinetypeCollection (LinetypeCollection.cs) over its native array of line
    // types, and the current item of its enumerator.
    public sealed partial class LinetypeCollection
    {
        public unsafe int Count => NativeMethods.LogicalLength(GetUnmanagedObject());

        public unsafe Linetype this[int index]
        {
            get
            {
                // Valid indexes run from 0 to Count - 1, and Count is read from the native array
                // on each check.
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return (Linetype)NativeMethods.LineTypeAt(GetUnmanagedObject(), index);
            }
            set
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                NativeMethods.SetLineTypeAt(GetUnmanagedObject(), index, (int)value);
            }
        }

        /// <summary>
        /// Returns Count - 1 after the append: with 3 items before, it returns 3.
        /// </summary>
        public unsafe int Add(Linetype value)
        {
            NativeMethods.AppendLineType(GetUnmanagedObject(), (int)value);
            return Count - 1;
        }

        public unsafe void Insert(int index, Linetype value)
        {
            // Insert allows index == Count, which appends.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            NativeMethods.InsertLineTypeAt(GetUnmanagedObject(), index, (int)value);
        }

        /// <summary>
        /// This is a linear scan that reads Count and the indexer at each step; it returns the
        /// first match or -1.
        /// </summary>
        public int IndexOf(Linetype value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] == value)
                    return i;
            }
            return -1;
        }

        public bool Contains(Linetype value) => IndexOf(value) >= 0;

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            NativeMethods.RemoveLineTypeAt(GetUnmanagedObject(), index);
        }

        /// <summary>
        /// Removes only the first match; a missing value is ignored.
        /// </summary>
        public void Remove(Linetype value)
        {
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }
    }

}
