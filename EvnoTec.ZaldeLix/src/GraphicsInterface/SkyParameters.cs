using System;
using System.Linq;
using EvnoTec.ZaldeLix;
using EvnoTec.ZaldeLix.Runtime;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// This class represents SkyParameters from the GraphicsInterface library.
    /// </summary>
    [Wrapper("ZcGiSkyParameters")]
    public sealed class SkyParameters : RXObject
    {
        /// <summary>
        /// Internal constructor for the SkyParameters class.
        /// </summary>
        /// <param name="unmanagedPointer">An unmanaged pointer.</param>
        /// <param name="autoDelete">Defines if unmanaged veritions depends on managed the same source or not.</param>
        protected internal SkyParameters(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Automatic conversion from a SkyParameters object to an unmanaged ZcGiSkyParameters instance.
        /// </summary>
        /// <returns>Unmanaged ZcGiSkyParameters instance</returns>
        internal unsafe ZcGiSkyParameters* GetUnmanagedObject()
        {
            // Kept for symmetry with the other wrappers; an instance call on a null reference
            // fails before reaching this test.
            if (null == this)
                return null;
            else
                return (ZcGiSkyParameters*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Static factory method to create a managed wrapper object on top
        /// of an existing unmanaged ZcGiSkyParameters instance.
        /// </summary>
        /// <param name="unmanagedPointer">An unmanaged pointer.</param>
        /// <param name="bAutoDelete">Defines if unmanaged veritions depends on managed the same source or not.</param>
        /// <returns>Managed wrapper object</returns>
        internal static SkyParameters Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool bAutoDelete)
        {
            // Always builds a fresh wrapper, so two wrappers over one native pointer are separate
            // managed objects; Equals compares pointers to treat them as the same.
            return new SkyParameters(unmanagedPointer, bAutoDelete);
        }

        /// <summary>
        /// Indicates whether of not the passed SkyParameters instance is identical to the current object. 
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override unsafe bool Equals(object obj)
        {
            // Any non-SkyParameters argument, including null, ends up as null here and compares
            // unequal.
            SkyParameters temp = obj as SkyParameters;
            if (null == temp)
                return false;

            // Identity is the native pointer, not the wrapper, so two wrappers over one native
            // instance are equal.
            return GetUnmanagedObject() == temp.GetUnmanagedObject();
        }

        /// <summary>
        /// Retrieves the hash code
        /// </summary>
        /// <returns>The hash code.</returns>
        public sealed override int GetHashCode()
        {
            // Hashes the same pointer Equals compares, so equal wrappers hash alike; the pointer's
            // own hash covers the full address width in a 64-bit process.
            return UnmanagedObject.GetHashCode();
        }

        /// <summary>
        /// Overloads operator ==
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(SkyParameters a, SkyParameters b)
        {
            // Casting to object gives reference identity and avoids recursing into this operator;
            // unlike Equals, two wrappers over one native pointer are unequal here.
            return (object)a == (object)b;
        }

        /// <summary>
        /// Overloads operator !=
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(SkyParameters a, SkyParameters b)
        {
            // Defined through == so both operators always agree.
            return !(a == b);
        }
    }
}
