/*
 * Walks the typed values of a record through a native iterator and can insert, remove or replace
 * the value at the current position. Current reads the native result buffer, converts it to a
 * TypedValue and then releases the buffer. The setter converts the other way and releases its own
 * buffer once the write is done. Reset throws, so walking the values again needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbXrecordIterator")]
    public sealed partial class XrecordEnumerator : RXObject, IEnumerator<TypedValue>
    {
        public unsafe void InsertAtCurrent(ResultBuffer data)
        {
            Interop.Check(Interop.xrecIterationInsert(this.GetUnmanagedObject(), data.GetUnmanagedObject()));
        }

        /// <summary>
        /// While m_bBeforeFirst is set, the first call clears it without advancing, so that call
        /// reports on the iterator's starting item. Every later call steps forward first, and the
        /// result is whether the iterator still points at a valid item.
        /// </summary>
        public unsafe bool MoveNext()
        {
            if (this.m_bBeforeFirst)
            {
                this.m_bBeforeFirst = false;
            }
            else
            {
                Interop.xrecIterationNext(this.GetUnmanagedObject());
            }
            return Interop.xrecIterationValid(this.GetUnmanagedObject());
        }

        public unsafe void RemoveCurrent()
        {
            Interop.Check(Interop.xrecIterationDelete(this.GetUnmanagedObject()));
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }

        public unsafe TypedValue Current
        {
            get
            {
                resbuf* item = Interop.xrecIterationGet(this.GetUnmanagedObject());
                TypedValue value = ResultBuffer.ResbufToTypedValue(item);
                Interop.zcutRelRb(item);
                return value;
            }
            set
            {
                // A conversion that yields null is rejected by CheckNull before xrecIterationSet
                // runs.
                resbuf* value2 = ResultBuffer.TypedValueToResbuf(value);
                IntPtr intPtr = new IntPtr((void*)value2);
                Interop.CheckNull(intPtr);
                Interop.Check(Interop.xrecIterationSet(this.GetUnmanagedObject(), value2));
                Interop.zcutRelRb(value2);
            }
        }

        object IEnumerator.Current => this.Current;

        /// <summary>
        /// Reads the native type code of the current item and narrows it to short.
        /// </summary>
        public unsafe short CurrentTypeCode => (short)Interop.xrecIterationTypeCode(this.GetUnmanagedObject());

        internal unsafe ZcDbXrecordIterator* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcDbXrecordIterator*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// While set, marks that MoveNext has not yet been called, so the first call must not
        /// advance.
        /// </summary>
        private bool m_bBeforeFirst;
    }
}
