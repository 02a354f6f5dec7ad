using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  // The count of BlockTagPropertyDescriptorCollection (BlockTagPropertyDescriptorCollection.cs): the logical
  // length of the native array, whose items BlockTagPropertyDescriptor reads from mpItems.
  public partial class BlockTagPropertyDescriptorCollection
  {
    public unsafe int Count => this.GetUnmanagedObject()->mLogicalLen;

    void ICollection.CopyTo(Array array, int index)
    {
      for (int i = 0; i < this.Count; i++)
      {
        array.SetValue(new BlockTagPropertyDescriptor(this, i), index + i);
      }
    }
  }
}
