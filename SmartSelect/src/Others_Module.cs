/*
 * Two helpers for arrays passed as plain object and read through late-bound indexing. deldup
 * builds a new array holding each distinct value once, in order of first appearance. sort_arr
 * reorders the given array in place into ascending order and returns it. Both compare with VB
 * operator semantics, using binary rather than text comparison.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;

[StandardModule]
internal sealed class Others_Module
{
    /// <summary>
    /// par must hold at least one element, because element 0 is read before any loop. Example: {A,
    /// B, A, C} gives {A, B, C}.
    /// </summary>
    public static object deldup(ref object par)
    {
        object result;
        // Remove duplicated elements from an array
        // Param:       ByRef par As Var()      the array to remove duplicates from
        // Return:  Var()                       array with duplicates removed
        int j;
        int I;
        int ij = default;
        object k;
        object[] result_arr = null;
        result_arr = (object[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)result_arr, new object[1]);
        
        {
            object[] withBlock = result_arr;
            // add elemnt[0] arr
            withBlock[0] = NewLateBinding.LateIndexGet(par, new object[] { 0 }, null);

            // add all different elements beginning with par[0]
            int _j_to = Information.UBound((Array)par);
            for (j = 0; j <= _j_to; j++)
            {
                int _i_to = Information.UBound((Array)result_arr);
                // The bound is fixed before the scan starts. A match breaks out early. Only
                // reaching the last slot without a match appends, and after an append the scan
                // ends.
                for (I = 0; I <= _i_to; I++)
                {
                    k = NewLateBinding.LateIndexGet(par, new object[] { j }, null);

                    // exit if element found
                    if (Operators.ConditionalCompareObjectEqual(k, result_arr[I], false))
                        break;

                    // add element if not found
                    if (I == Information.UBound((Array)result_arr))
                    {
                        ij += 1;
                        result_arr = (object[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)result_arr, new object[ij + 1]);
                        result_arr[ij] = NewLateBinding.LateIndexGet(par, new object[] { j }, null);
                    }
                }
            }
        }
        result = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.CopyArray((Array)result_arr));
        return result;
    }
    public static object sort_arr(ref object arr)
    {
        object result;

        object tmp;

        // Sorts by adjacent swaps, stepping back after each swap. For {3, 1, 2}: the first swap
        // gives {1, 3, 2} and the check resumes at index 1; the next swap gives {1, 2, 3} and the
        // remaining pairs pass. An empty array (upper bound -1) comes back untouched.
        int _evalh_to = Information.UBound((Array)arr);
        for (int i = 0; i <= _evalh_to; i++)
        {
            if (i == 0)
                continue;

            if (Operators.ConditionalCompareObjectLess(NewLateBinding.LateIndexGet(arr, new object[] { i }, null), NewLateBinding.LateIndexGet(arr, new object[] { i - 1 }, null), false))
            {
                tmp = NewLateBinding.LateIndexGet(arr, new object[] { i }, null);
                NewLateBinding.LateIndexSet(arr, new object[] { i, NewLateBinding.LateIndexGet(arr, new object[] { i - 1 }, null) }, null);
                NewLateBinding.LateIndexSet(arr, new object[] { i - 1, tmp }, null);

                // i -= 2 plus the loop's i++ moves the check one pair lower. At index 1 the clamp
                // to 0 makes the next pass start at 1 again.
                i -= 2;
                if (i < 0)
                    i = 0;
            }
        }

        result = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(arr);
        return result;
    }
}
