// Stand-in for the native half of the WPF UI wrapper (WpfUIMgdWrapper): the CAD product's native
// UI object is not here. Create gives no object (a null pointer); Destroy does nothing.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct UnmanagedWpfUi
{
    private System.Int64 unmngPointer;
}

internal static unsafe class UnmanagedWpfUiNative
{
    public static UnmanagedWpfUi* Create()
    {
        return null;
    }

    public static void Destroy(UnmanagedWpfUi* pObj)
    {
    }
}
