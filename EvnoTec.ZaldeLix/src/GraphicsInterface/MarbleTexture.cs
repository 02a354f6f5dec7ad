/*
 * Wraps a native marble texture. Clone and Set copy state between native objects with
 * NativeMethods.Assign, and the == and != operators route equality through Equals.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiMarbleTexture")]
    public sealed partial class MarbleTexture : ProceduralTexture, ICloneable
    {
        unsafe internal ZcGiMarbleTexture* GetUnmanagedObject()
        {
            // Because this check is written with ==, it goes through the overloaded operator
            // below, which calls Equals(null) on this instance.
            if (this == (MarbleTexture)null) return (ZcGiMarbleTexture*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiMarbleTexture*)intPtr.ToPointer();

        }
        protected internal MarbleTexture(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a new texture with the parameterless constructor, then has Assign copy this
        /// object's native state into it; the source is only read.
        /// </summary>
        unsafe public MarbleTexture Clone()
        {
            MarbleTexture target = new MarbleTexture();
            NativeMethods.Assign(target.GetUnmanagedObject(), GetUnmanagedObject());
            return target;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MarbleTexture a, MarbleTexture b)
        {
            // The casts to object keep these null tests from calling this operator again. When a
            // is null, the result is true only if b is null too.
            if (null != (object)a)
            {
                return (Boolean)a.Equals((object)b);
            }
            else
            {
                return (Boolean)(null == (object)b);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(EvnoTec.ZaldeLix.GraphicsInterface.MarbleTexture a, EvnoTec.ZaldeLix.GraphicsInterface.MarbleTexture b)
        {
            return (Boolean)(!(a == b));
        }

        /// <summary>
        /// Copies value's native state into this object, the reverse direction of Clone.
        /// </summary>
        unsafe public void Set(EvnoTec.ZaldeLix.GraphicsInterface.MarbleTexture value)
        {
            NativeMethods.Assign(GetUnmanagedObject(), value.GetUnmanagedObject());
        }

        public sealed override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

}
