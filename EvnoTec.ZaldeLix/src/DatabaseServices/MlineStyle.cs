/*
 * Wraps a native ZcDbMlineStyle as a DBObject and forwards resets, copies from another style,
 * name, description and fill color to native calls on the typed pointer. Its element list is
 * exposed through a MlineStyleElementCollection that keeps a reference back to this style. Because
 * of that, element counts and removals act on the native object at the time of each call.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMlineStyle")]
    public partial class MlineStyle : DBObject
    {
        protected internal MlineStyle(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbMlineStyle* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMlineStyle*)this.UnmanagedObject.ToPointer();
        }

        public unsafe void Reset()
        {
            MlineStyle.NativeReset(this.GetUnmanagedObject());
        }
        /// <summary>
        /// Both native pointers and the checkIfReferenced flag pass straight through, and source
        /// must be non-null because its pointer is read before the call.
        /// </summary>
        public unsafe void Set(MlineStyle source, bool checkIfReferenced)
        {
            MlineStyle.NativeSet(this.GetUnmanagedObject(), source.GetUnmanagedObject(), checkIfReferenced);
        }

        public unsafe String Description
        {
            get
            { return new String(MlineStyle.NativeDescription(this.GetUnmanagedObject())); }
        }
        private MlineStyleElementCollection m_elements;
        public MlineStyleElementCollection Elements
        {
            get
            {
                // The collection is created on first access and cached, so every later read
                // returns the same collection instance.
                if (m_elements == null)
                    m_elements = new MlineStyleElementCollection(this);
                return m_elements;
            }
        }

        public unsafe Color FillColor
        {
            get
            {
                IntPtr unmanagedObject = new IntPtr(MlineStyle.NativeFillColor(this.GetUnmanagedObject()));
                return EvnoTec.ZaldeLix.Colors.Color.CopyFromUnmanagedObject(unmanagedObject);
            }
            set
            {
                MlineStyle.NativeSetFillColor(this.GetUnmanagedObject(), value.GetUnmanagedObject());
            }
        }

        public unsafe String Name
        {
            get
            { return new String(MlineStyle.NativeName(this.GetUnmanagedObject())); }
        }
    }
}
