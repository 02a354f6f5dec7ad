// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct acy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct BitVectorValue
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct _Bxty { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct CharAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ContainerBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ContainerValue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct eg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ei { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ey { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ez { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct FactoryPointerAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct FactoryPointerVector { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ListAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ListData { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ListNode { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ListNodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ListNodeHolder { }
}
