using System;
using System.Runtime.CompilerServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed partial class DynamicBlockReferencePropertyCollection
  {
    internal unsafe dy* GetUnmanagedObject() => (dy*)GetImpObj();

    // The members only the other copies (DynamicBlockReferencePropertyCollection.cs and the
    // .BasicRepeat, .ClearingRepeat, .OffsetRepeat and .SizeFieldRepeat files) hold: the checked
    // copy as .OffsetRepeat.cs holds it (over the native class of this copy), the sync members as
    // .SizeFieldRepeat.cs holds them.

    internal unsafe void CopyTo(Array a, int index)
    {
      int count;
      int num;
      if (a == null)
      {
        throw new ArgumentNullException();
      }
      if (index < 0)
      {
        throw new ArgumentOutOfRangeException();
      }
      // The destination must be one-dimensional and hold Count elements starting at index;
      // with index 3 and Count 4 the array needs length 7 or more.
      if ((a.Rank == 1) && ((index < a.Length) && ((num = index + this.Count) <= a.Length)))
      {
        count = 0;
        dy* unmanagedObject = this.GetUnmanagedObject();
        // The count is re-read from native memory after each element, so the loop follows
        // the native array as it stands rather than a cached size.
        int num3 = *(int*)((byte*)unmanagedObject + 8);
        if (0 < num3)
        {
          do
          {
            // Each element is a lightweight handle holding this collection and its
            // position, not a copy of the native property.
            a.SetValue(new DynamicBlockReferenceProperty(this, count), count + index);
            count++;
            unmanagedObject = this.GetUnmanagedObject();
            num3 = *(int*)((byte*)unmanagedObject + 8);
          }
          while (count < num3);
        }
      }
      else
      {
        throw new ArgumentException();
      }
    }

    [SpecialName]
    internal object get_SyncRoot()
    {
      // No sync object is provided, so callers cannot lock through SyncRoot.
      return null;
    }

    [SpecialName]
    internal bool get_IsSynchronized()
    {
      return false;
    }
  }
}
