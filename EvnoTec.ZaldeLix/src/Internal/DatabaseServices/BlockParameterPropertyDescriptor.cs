/*
 * Gives a read-only view of one entry in a native descriptor array. It keeps only the owning
 * collection and an index, and each property reads a native string at a fixed byte offset inside
 * that entry. Each read builds a new managed string through the collection's native pointer, so
 * the view depends on the collection staying alive.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbBlkParamPropertyDescriptor")]
  public class BlockParameterPropertyDescriptor
  {
    private BlockParameterPropertyDescriptorCollection m_collection;
    private int m_idx;

    internal BlockParameterPropertyDescriptor(BlockParameterPropertyDescriptorCollection collection, int idx)
    {
      this.m_collection = collection;
      this.m_idx = idx;
    }

    /// <summary>
    /// Entries lie 0x70 bytes apart from mpItems; index 2 reads the string at mpItems + 0xE0 + 0x18
    /// = mpItems + 0xF8.
    /// </summary>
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

    public unsafe string PropertyName
    {
      get
      {
        return new string(Module1.ZcString_kwszPtr(((long) this.m_idx) * 0x70L + ((long) this.m_collection.GetUnmanagedObject()->mpItems)));
      }
    }
  }
}
