// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocDimDependencyBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocDimDependencyBodyBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NotificationIgnorer { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocEdgeActionParam { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocEdgeChamferActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocEdgeFilletActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocEvaluationCallback { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocExtendSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocExtrudedSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocFaceActionParam { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocFilletSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocLoftedSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocManager { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocNetwork { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocNetworkSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocOffsetSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPatchSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPathActionParam { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPersSubentId { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPersSubentIdPE { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPlaneSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocRevolvedSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocSimplePersSubentId { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocSingleEdgePersSubentId { }
    internal enum ZcDbAssocStatus {  }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocSweptSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocTrimSurfaceActionBody { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocValueDependency { }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocValueProviderPE { }
}
