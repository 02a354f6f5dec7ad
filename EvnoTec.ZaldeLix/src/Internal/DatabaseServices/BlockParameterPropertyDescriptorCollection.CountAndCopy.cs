using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  // The count of BlockParameterPropertyDescriptorCollection (BlockParameterPropertyDescriptorCollection.cs): the logical
  // length of the native array, whose items BlockParameterPropertyDescriptor reads from mpItems.
  public partial class BlockParameterPropertyDescriptorCollection
  {
    public unsafe int Count => this.GetUnmanagedObject()->mLogicalLen;

    void ICollection.CopyTo(Array array, int index)
    {
      for (int i = 0; i < this.Count; i++)
      {
        array.SetValue(new BlockParameterPropertyDescriptor(this, i), index + i);
      }
    }
  }
}
