/*
 * Gives managed access to a native grip mode object and to a collection of grip modes. GripMode
 * holds a pointer to the native object, reads and writes its mode id directly in that memory, and
 * releases the native object on disposal through Module1. GripModeCollection keeps a managed list
 * of GripMode wrappers alongside its own native pointer. Clear resets both, and enumeration walks
 * the managed list by index until Count is reached. The nested enums give the numeric values for
 * mode ids, action types and cursor shapes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMultiModesGripPE::GripMode")]
    public class GripMode : DisposableWrapper
    {
        /// <summary>
        /// CustomStart is 0x64, which is decimal 100. The built-in values are None = 0 and Move =
        /// 1.
        /// </summary>
        public enum ModeIdentifier
        {
            None = 0x0,  
            Move = 0x1,  
            CustomStart = 0x64,  
        }

        /// <summary>
        /// Reinterprets the wrapper's stored pointer as the native grip mode type. No null check is
        /// made, so callers get whatever pointer the wrapper holds.
        /// </summary>
        internal unsafe ZcDbMultiModesGripPE.GripMode* GetUnmanagedObject()
        {
            return (ZcDbMultiModesGripPE.GripMode*)UnmanagedObject.ToPointer();
        }
        internal GripMode(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
        /// <summary>
        /// Runs only when the native pointer is non-null. Module1.iqy is called on the object first
        /// and Module1.delete second, so iqy sees the object before its memory is released.
        /// </summary>
        protected unsafe override void DeleteUnmanagedObject()
        {
            ZcDbMultiModesGripPE.GripMode* unmanagedObject;
            unmanagedObject = GetUnmanagedObject();
            if (unmanagedObject != null)
            {
                Module1.iqy(unmanagedObject);
                Module1.delete(unmanagedObject, (ulong)0x9CL);
            }
        }
        /// <summary>
        /// Treats the first four bytes of the native object as the mode id. The getter reads them
        /// as int and casts to UInt32, so a stored -1 reads back as 4294967295. The setter casts
        /// the other way, so 4294967295 is written as -1. Neither side checks the pointer for null.
        /// </summary>
        public unsafe UInt32 ModeId
        {
            get
            {
                int* ptr= (int*)(GetUnmanagedObject());
                int value = *ptr;
                return (UInt32)value;
            }
            set
            {
                int* ptr = (int*)(GetUnmanagedObject());
                int* ptr2 = ptr;
                *ptr2 = (int)value;
            }
        }
        public enum ActionType
        {
            DragOn = 0x00,
            Immediate = 0x01,
            Command = 0x02
        }
        public enum CursorType
        {
            CursorNone = 0x0,
            CursorCrosshairPlus = 0x1,
            CursorCrosshairMinus = 0x2,
            CursorCrosshairCurve = 0x3,
            CursorCrosshairLine = 0x4,
            CursorCrosshairAngle = 0x5
        }
    }
    [Wrapper("ZcDbMultiModesGripPE::GripMode")]
    public sealed partial class GripModeCollection : DisposableWrapper, ICollection<GripMode>
    {
        internal unsafe kk* GetUnmanagedObject()
        {
            return (kk*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Checks the read-only state before touching anything, so a read-only collection is left
        /// unchanged. It then clears the native array through Module1.irb, and only after that the
        /// managed list.
        /// </summary>
        public unsafe void Clear()
        {
            ThrowIfReadOnly();
            Module1.irb(GetUnmanagedObject(), 0);
            m_newItems.Clear();
        }

        public IEnumerator<GripMode> GetEnumerator()
        {
            return new GripModeCollection.Enumerator(this);
        }

        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_readOnly;
            }
        }

        /// <summary>
        /// Reads only the managed list, so an index outside that list's range throws
        /// ArgumentOutOfRangeException from List&lt;T&gt;.
        /// </summary>
        public GripMode this[int index]
        {
            get
            {
                return m_newItems[index];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        private List<GripMode> m_newItems;
        private bool m_readOnly;
        /// <summary>
        /// The index starts at -1 so that the first MoveNext lands on 0. Current reads the
        /// collection's indexer with no bounds check of its own, so reading it before MoveNext or
        /// past the end surfaces the indexer's exception.
        /// </summary>
        private class Enumerator : IEnumerator<GripMode>
        {
            public Enumerator(GripModeCollection col)
            {
                m_col = col;
                m_i = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool MoveNext()
            {
                int i = m_i;
                i += 1;
                m_i = i;
                return m_i < m_col.Count;
            }

            public virtual void Reset()
            {
                m_i = -1;
            }

            public virtual GripMode Current
            {
                get
                {
                    return m_col[m_i];
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return m_col[m_i];
                }
            }

            /// <summary>
            /// Holds no resources, so disposal only suppresses finalization.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            private GripModeCollection m_col;
            private int m_i;
        }
    }
}
