/*
 * Wraps a native ZcGeKnotVector as an IList of double knot values. Most operations go straight to
 * native calls on the typed pointer. The managed side adds bounds checks for Insert and RemoveAt,
 * copies by index, and supplies the object-typed IList members. DeleteUnmanagedObject runs the
 * native destroy call and then deletes the vector.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeKnotVector")]
    public sealed partial class KnotCollection : DisposableWrapper, IList
    {
        private bool m_readOnly;

        internal KnotCollection(IntPtr unmanagedPointer, bool readOnly, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
            // The success flag is set only after the field assignment finishes. If anything in the
            // try block throws, the finally block disposes the base wrapper instead of leaving the
            // native pointer held by a half-built object.
            bool success = false;

            try
            {
                m_readOnly = readOnly;
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        internal unsafe ZcGeKnotVector* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcGeKnotVector*)this.UnmanagedObject.ToPointer();
        }

        protected sealed override unsafe void DeleteUnmanagedObject()
        {
            ZcGeKnotVector* pThis = this.GetUnmanagedObject();

            // NativeDestroy runs on the vector before delete releases it, and a null pointer skips
            // both.
            if (pThis != null)
            {
                KnotCollection.NativeDestroy(pThis);
                KnotCollection.delete(pThis);
            }
        }

        public unsafe int Add(double value)
        {
            return KnotCollection.NativeAppend(this.GetUnmanagedObject(), value);
        }
        public unsafe void Clear()
        {
            // The logical length is set to zero through one native call rather than by removing
            // each knot.
            KnotCollection.NativeSetLogicalLength(this.GetUnmanagedObject(), 0);
        }
        public unsafe bool Contains(double value)
        {
            return KnotCollection.NativeContains(this.GetUnmanagedObject(), value);
        }
        public void CopyTo(double[] array, int index)
        {
            // Count is re-read each iteration and knot i lands at array[i + index]. With four
            // knots and index 1, the array needs at least five slots.
            for (int i = 0; i < this.Count; i++)
                array[i + index] = this[i];
        }
        public IEnumerator GetEnumerator()
        {
            return new KnotCollectionEnumerator(this);
        }
        public unsafe int GetInterval(int order, double parameter, out Interval interval)
        {
            Interval intv = new Interval();
            // The native call fills the new Interval through its pointer, and the returned int
            // comes from that call unchanged.
            int result = KnotCollection.NativeGetInterval(this.GetUnmanagedObject(), order, parameter, intv.GetUnmanagedObject());

            interval = intv;

            return result;
        }
        public unsafe int GetMultiplicityAt(int i)
        {
            return KnotCollection.NativeMultiplicityAt(this.GetUnmanagedObject(), i);
        }
        public unsafe void Insert(int index, double value)
        {
            // The index may equal the length, so a knot can be appended at the end. Any index
            // outside 0 to length is ignored without an error, unlike in RemoveAt.
            if (index >= 0 && index <= KnotCollection.NativeLength(this.GetUnmanagedObject()))
                KnotCollection.NativeInsertAt(this.GetUnmanagedObject(), index, value, 1);
        }
        public unsafe bool IsOn(double knot)
        {
            return KnotCollection.NativeIsOn(this.GetUnmanagedObject(), knot);
        }
        public unsafe void RemoveAt(int index)
        {
            if (index >= 0 && (index < KnotCollection.NativeLength(this.GetUnmanagedObject())))
                KnotCollection.NativeRemoveAt(this.GetUnmanagedObject(), index);
            else
                throw new ArgumentOutOfRangeException();
        }
        public unsafe void Reverse()
        {
            KnotCollection.NativeReverse(this.GetUnmanagedObject());
        }
        public unsafe void SetRange(double lower, double upper)
        {
            KnotCollection.NativeSetRange(this.GetUnmanagedObject(), lower, upper);
        }
        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < this.Count; i++)
                array.SetValue(this[i], i + index);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // The boxed value is unboxed as double, so a boxed int such as 3 throws
                // InvalidCastException rather than being converted.
                this[index] = (double)value;
            }
        }
        unsafe void IList.Remove(object value)
        {
            int index = ((IList)this).IndexOf(value);

            // A value that is not found gives a negative index, and the call then does nothing.
            if (index >= 0)
                KnotCollection.NativeRemoveAt(this.GetUnmanagedObject(), index);
        }

        public bool IsFixedSize
        {
            get
            { return false; }
        }
        public bool IsReadOnly
        {
            get
            { return false; }
        }
        public bool IsSynchronized
        {
            get
            { return false; }
        }
        public object SyncRoot
        {
            get
            { return null; }
        }
    }
}
