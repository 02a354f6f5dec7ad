/*
 * Wraps a native text style; Create is the factory that turns a raw pointer into a wrapper.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiTextStyle")]
    public sealed class TextStyle : RXObject
    {
        protected internal TextStyle(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        unsafe internal ZcGiTextStyle* GetUnmanagedObject()
        {
            if (null == (object)this) return (ZcGiTextStyle*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiTextStyle*)intPtr.ToPointer();

        }
        /// <summary>
        /// A zero pointer gives null rather than an empty wrapper, so callers must check the
        /// result; any other pointer gets a new wrapper with the given autoDelete flag.
        /// </summary>
        public static EvnoTec.ZaldeLix.GraphicsInterface.TextStyle Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return new EvnoTec.ZaldeLix.GraphicsInterface.TextStyle(unmanagedPointer, autoDelete);
            }
        }
    }

}
