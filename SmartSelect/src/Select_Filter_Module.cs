/*
 * Builds an OR-bracketed filter from a list of values, writing paired type and data arrays back
 * through the ref parameters.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
[StandardModule]
internal sealed class Select_Filter_Module
{
    public static object Select_Filter(ref object list_items, ref short Avar, ref short[] sub_FilterType, ref object[] sub_FilterData)
    {
        short num2;
        // Nothing is written when element 0 is null; the function returns null in every case.
        if (NewLateBinding.LateIndexGet(list_items, new object[] { 0 }, null) != null)
        {
            // For three elements (UBound 2), both arrays are resized to 5 entries with their old
            // contents kept. Slot 0 gets -4 and "<OR", slots 1 to 3 get Avar with each value in
            // order, and slot 4 gets -4 and "OR>".
            sub_FilterType = (short[]) Utils.CopyArray(sub_FilterType, new short[checked((Information.UBound((Array) list_items, 1) + 2) + 1)]);
            sub_FilterData = (object[]) Utils.CopyArray((Array) sub_FilterData, (Array) new object[checked((Information.UBound((Array) list_items, 1) + 2) + 1)]);
            sub_FilterType[0] = -4;
            sub_FilterData[0] = "<OR";
            int num = 1;
            short num3 = checked((short) (Information.UBound((Array) list_items, 1) + 1));
            num2 = (short) num;
            // The inner loop fills every value slot and leaves num2 past num3, so this outer body
            // runs only once.
            while (num2 <= num3)
            {
                int num4 = 0;
                short num5 = checked((short) Information.UBound((Array) list_items, 1));
                short index = (short) num4;
                while (index <= num5)
                {
                    sub_FilterType[num2] = Avar;
                    sub_FilterData[num2] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(list_items, new object[] { index }, null));
                    num2 = checked((short) (num2 + 1));
                    index = checked((short) (index + 1));
                }
                num2 = checked((short) (num2 + 1));
            }
            sub_FilterType[checked(Information.UBound((Array) list_items, 1) + 2)] = -4;
            sub_FilterData[checked(Information.UBound((Array) list_items, 1) + 2)] = "OR>";
        }
        return null;
    }
}
