// Stand-in for the CAD product's native engine (the host, not part of this project): native types
// the generator cannot tell from managed ones by name, and the functions whose result the managed
// code fills, frees or opens, which do that much; written by hand.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The security parameters of a drawing (80 bytes).
[StructLayout(LayoutKind.Sequential)][NativeCppClass]
internal unsafe struct SecurityParams
{
    public uint cbSize;
    public uint ulFlags;
    public char* wszPassword;
    public uint ulProvType;
    public char* wszProvName;
    public uint ulAlgId;
    public uint ulKeyLength;
    public char* wszCertSubject;
    public char* wszCertIssuer;
    public char* wszCertSerialNum;
    public char* wszComment;
    public char* wszTimeServer;
}

// The result buffer items the engine hands out (zeroed, of the type asked) and takes back, and the
// plug-in path it checks, handed back as given.
internal unsafe partial class Module1
{
    internal static resbuf* zcutNewRb(int a0) => zcutNewRb((short)a0);

    internal static resbuf* zcutNewRb(short a0)
    {
        resbuf* item = (resbuf*)Marshal.AllocHGlobal(sizeof(resbuf));
        *item = default;
        item->restype = a0;
        return item;
    }

    // Frees the items of the chain; a text or binary value they point to stays (not freed here).
    internal static void zcutRelRb(resbuf* a0)
    {
        while (a0 != null)
        {
            resbuf* next = a0->next;
            Marshal.FreeHGlobal((System.IntPtr)a0);
            a0 = next;
        }
    }

    internal static string ExtensionLoaderCheckFilePath(string a0) => a0;
}

// The character sets a text editor can be asked about.
internal enum Charset { }

// A result buffer item: its group code and value, and the next item.
internal unsafe partial struct resbuf
{
    public resbuf* next;
    public short restype;
    public resval resval;
}

[StructLayout(LayoutKind.Explicit)]
internal unsafe struct resval
{
    [FieldOffset(0)] public double rreal;
    [FieldOffset(0)] public fixed double rpoint[3];
    [FieldOffset(0)] public short rint;
    [FieldOffset(0)] public char* rstring;
    [FieldOffset(0)] public fixed long rlname[2];
    [FieldOffset(0)] public int rlong;
    [FieldOffset(0)] public long mnInt64;
    [FieldOffset(0)] public ads_binary rbinary;
}

internal unsafe struct ads_binary
{
    public short clen;
    public byte* buf;
}

// Named as object's static Equals is, so the generator cannot add it.
internal unsafe partial struct ZcGiMaterialMap
{
    public static bool Equals(ZcGiMaterialMap* a0, ZcGiMaterialMap* a1) => default;
}

// An object id: the id itself, 64 bits.
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass]
internal unsafe partial struct ZcDbObjectId
{
    public long m_val;
    public static System.IntPtr database(ZcDbObjectId* a0) => default;
}

// The units of a block property (the native descriptors themselves are declared in EvnoTec.ZaldeLix).
internal partial struct ZcDbBlkParamPropertyDescriptor
{
    internal enum UnitsType { }
}

internal partial struct ZcDbBlockTagPropertyDescriptor
{
    internal enum UnitsType { }
}

namespace EvnoTec.ZaldeLix.Runtime
{
    public partial class Interop
    {
        // The native engine's common helpers, imported by GraphicsInterface/OdMgLightTraits.cs (none is called).
        internal static class Common
        {
        }
    }
}

// The native draw objects' members (world and viewport draw), as the managed draw wrappers call them.
internal unsafe partial struct ZcGiWorldDraw
{
    public double deviation(int a0, global::ZcGePoint3d* a1) => default;
    public global::ZcGiContext* context() => default;
    public bool isDragging() => default;
    public uint numberOfIsolines() => default;
    public global::System.IntPtr rawGeometry() => default;
    public bool regenAbort() => default;
    public int regenType() => default;
    public global::ZcGiSubEntityTraits* subEntityTraits() => default;
    public global::ZcGiWorldGeometry* geometry() => default;
}

internal unsafe partial struct ZcGiViewportDraw
{
    public double deviation(int a0, global::ZcGePoint3d* a1) => default;
    public global::ZcGiContext* context() => default;
    public bool isDragging() => default;
    public uint numberOfIsolines() => default;
    public global::System.IntPtr rawGeometry() => default;
    public bool regenAbort() => default;
    public int regenType() => default;
    public global::ZcGiSubEntityTraits* subEntityTraits() => default;
    public global::ZcGiViewportGeometry* geometry() => default;
    public global::System.IntPtr viewport() => default;
    public int sequenceNumber() => default;
    public global::System.IntPtr viewportObjectId() => default;
    public bool isValidId(global::System.IntPtr a0) => default;
}

// The native geometry objects' drawing members, as the managed geometry wrappers call them.
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGeMatrix2d { }

[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGeometry
{
    public bool ownerDraw(global::System.IntPtr a0, global::ZcGePoint3d* a1, global::ZcGeVector3d* a2, global::ZcGeVector3d* a3) => default;
    public bool pline(global::System.IntPtr a0, int a1, int a2) => default;
    public bool polyline(global::System.IntPtr a0) => default;
}

internal unsafe partial struct ZcGiWorldGeometry
{
    public void setExtents(global::ZcDbExtents* a0) { }
    public void startAttributesSegment() { }
}

internal unsafe partial struct ZcGiViewportGeometry
{
    public bool polygonDc(global::System.IntPtr a0) => default;
    public bool polylineDc(global::System.IntPtr a0) => default;
    public bool polygonEye(global::System.IntPtr a0) => default;
    public bool polylineEye(global::System.IntPtr a0) => default;
    public bool rasterImageDc(global::ZcGePoint3d* a0, global::ZcGeVector3d* a1, global::ZcGeVector3d* a2, global::ZcGeMatrix2d* a3, global::System.IntPtr a4, int a5, int a6, int a7, short a8, bool a9, int a10, global::ZcGeVector3d* a11, int a12, global::ZcGeMatrix2d* a13, int a14, int a15) => default;
}
