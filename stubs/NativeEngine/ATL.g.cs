// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ATLSTRINGRESOURCEIMAGE { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct CAtlException { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct CAtlStringMgr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct IAtlStringMgr { }
}
