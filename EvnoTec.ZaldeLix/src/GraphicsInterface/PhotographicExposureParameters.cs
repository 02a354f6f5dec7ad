/*
 * Wraps native photographic exposure parameters, a kind of tone operator parameters. Create turns
 * a raw pointer into a wrapper. WhitePoint and Exposure read and write the native object on each
 * access, and equality goes through Equals via the overloaded operators.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiPhotographicExposureParameters")]
    public sealed partial class PhotographicExposureParameters : ToneOperatorParameters
    {
        internal unsafe ZcGiPhotographicExposureParameters* GetUnmanagedObject()
        {
            if (this == (PhotographicExposureParameters)null) return (ZcGiPhotographicExposureParameters*)0;
            System.IntPtr intPtr = UnmanagedObject;

            return (ZcGiPhotographicExposureParameters*)intPtr.ToPointer();
        }
        /// <summary>
        /// A zero pointer yields a new instance from the parameterless constructor instead of null,
        /// so callers get an object back either way; any other pointer is wrapped with the given
        /// bAutoDelete flag.
        /// </summary>
        internal static EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
            {
                return new EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters();
            }
            return new EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters(unmanagedPointer, bAutoDelete);
        }
        protected internal PhotographicExposureParameters(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters a, EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters b)
        {
            // Casting to object keeps these null tests from recursing into this operator. With
            // both sides null the result is true; with a null and b not null it is false.
            if (null != (object)a)
            {
                return (Boolean)(a.Equals((object)b));
            }
            else
            {
                return (Boolean)(null == (object)b);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters a, EvnoTec.ZaldeLix.GraphicsInterface.PhotographicExposureParameters b)
        {
            return (Boolean)(!(a == b));
        }

        public unsafe double WhitePoint
        {
            get
            {
                // No value is cached in managed code; each get and set is a separate native call
                // on the object from GetUnmanagedObject.
                return NativeMethods.GetWhitePoint(GetUnmanagedObject());
            }
            set
            {
                NativeMethods.SetWhitePoint(GetUnmanagedObject(), value);
            }
        }

        public unsafe double Exposure
        {
            get
            {
                return NativeMethods.GetExposure(GetUnmanagedObject());
            }
            set
            {
                NativeMethods.SetExposure(GetUnmanagedObject(), value);
            }
        }

        public sealed override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

}
