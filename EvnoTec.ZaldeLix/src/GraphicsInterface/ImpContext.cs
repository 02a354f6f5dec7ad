/*
 * Sealed Context subclass that only forwards a native context pointer and its ownership flag to
 * the base constructor.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.Interop;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal sealed partial class ImpContext : Context
    {
        public ImpContext(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
