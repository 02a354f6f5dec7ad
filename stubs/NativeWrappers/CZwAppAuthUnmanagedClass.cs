// Stand-in for the native application-authorization object that ZwAppAuthManagedWrapper holds a
// pointer to: a plain native struct, with no function (the wrapper calls none).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct CZwAppAuthUnmanagedClass
{
    private System.Int64 unmngPointer;
}
