/*
 * Reports whether an object array reference is set, returning an integer flag instead of a bool.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;

[StandardModule]
internal sealed class Not_Null_Module
{
    // Declarations
    #region "Declarations"

    [DllImport("msvbvm60.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "VarPtr")]
    private static extern int VarPtrArray(ref object[] Ptr);
    [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "RtlMoveMemory")]
    private static extern void CopyMemory(ref int destination, ref int Source, int Length);

    #endregion

    /// <summary>
    /// Returns 1 for any non-null array, even a zero-length one, and 0 only for null. MyArr is
    /// passed by reference but never reassigned, so the caller's variable is left as it was.
    /// </summary>
    public static int Not_Null(ref object[] MyArr)
    {
        int Result;
        if (MyArr == null)
        {
            Result = 0;
        }
        else
        {
            Result = 1;
        }

        return Result;
    }
}
