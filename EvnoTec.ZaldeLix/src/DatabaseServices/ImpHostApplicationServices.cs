/*
 * Concrete internal subclass of HostApplicationServices used to wrap a native services pointer
 * inside the assembly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    internal partial class ImpHostApplicationServices : HostApplicationServices
    {
        /// <summary>
        /// The autoDelete argument is ignored; false is always passed to the base.
        /// </summary>
        internal ImpHostApplicationServices(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, false)
        {
        }
    }
}
