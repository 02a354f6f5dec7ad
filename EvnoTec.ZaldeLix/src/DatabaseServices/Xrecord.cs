/*
 * Managed wrapper for a native record that holds a sequence of typed values. Append passes a
 * result buffer's native data to the record, and the outcome is checked by Interop.Check.
 * GetEnumerator reserves 16 bytes of native memory, builds a native iterator over this record in
 * that block, and wraps the iterator in an XrecordEnumerator. The two extra enumerator methods
 * return that same enumerator, typed as a non-generic enumerator or as a TypedValue enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbXrecord")]
    public sealed class Xrecord : DBObject
    {
        internal unsafe ZcDbXrecord* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcDbXrecord*)this.UnmanagedObject.ToPointer();
        }

        internal Xrecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// A null data throws before any native call, because its native pointer is read first.
        /// </summary>
        public unsafe void Append(ResultBuffer data)
        {
            Interop.Check(Interop.xrecModAppend(this.GetUnmanagedObject(), data.GetUnmanagedObject()));
        }

        public unsafe XrecordEnumerator GetEnumerator()
        {
            // Raw 16-byte block in which xrecIterationCreate builds the native iterator.
            ZcDbXrecordIterator* ptr = (ZcDbXrecordIterator*)Interop.operatorNew(16u);
            bool flag = false;
            ZcDbXrecordIterator* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Interop.xrecIterationCreate(ptr, this.GetUnmanagedObject());
                    flag = true;
                }
                else
                {
                    // If the allocation returned null, the enumerator is built over a null
                    // iterator pointer.
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                // flag stays false only when xrecIterationCreate throws; the raw block is then
                // freed here, while on success it goes to the enumerator.
                if (!flag)
                {
                    Interop.operatorDelete((void*)ptr, 16u);
                }
            }
            return new XrecordEnumerator(ptr2);
        }

        public IEnumerator IEnumerableGetEnumerator()
        {
            return this.GetEnumerator();
        }

        public IEnumerator<TypedValue> IEnumerableTypedValueGetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
