/*
 * Gives a read-only view of one entry in a native tag descriptor array. It holds only the owning
 * collection and an index, and each property reads a native string at a fixed offset in that
 * entry. Each read makes a new managed string through the collection's pointer, so the view needs
 * the collection kept alive.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbBlockTagPropertyDescriptor")]
  public class BlockTagPropertyDescriptor
  {
    private BlockTagPropertyDescriptorCollection m_collection;
    private int m_idx;

    internal BlockTagPropertyDescriptor(BlockTagPropertyDescriptorCollection collection, int idx)
    {
      this.m_collection = collection;
      this.m_idx = idx;
    }

    public unsafe string ConnectionName
    {
      get
      {
        return new string(Module1.ZcString_kwszPtr(((long) this.m_idx) * 0x70L + ((long) this.m_collection.GetUnmanagedObject()->mpItems) + 0x18L));
      }
    }

    public unsafe string PropertyDescription
    {
      get
      {
        // This string field sits 0x30 bytes into the entry, right after the connection name.
        return new string(Module1.ZcString_kwszPtr(((long) this.m_idx) * 0x70L + ((long) this.m_collection.GetUnmanagedObject()->mpItems) + 0x30L));
      }
    }

    /// <summary>
    /// The name is read from the start of the entry; index 1 reads at mpItems + 0x70, since entries
    /// lie 0x70 bytes apart.
    /// </summary>
    public unsafe string PropertyName
    {
      get
      {
        return new string(Module1.ZcString_kwszPtr(((long) this.m_idx) * 0x70L + ((long) this.m_collection.GetUnmanagedObject()->mpItems)));
      }
    }
  }
}
