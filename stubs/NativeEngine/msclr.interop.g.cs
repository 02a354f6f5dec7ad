// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace msclr.interop
{
    internal static unsafe partial class details
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ContextNode { }
    }
}
