/*
 * Walks a tag descriptor collection by index from -1. Count is re-read on every call, and each
 * read of Current creates a new descriptor view.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using System.Collections;

  internal sealed class BlockTagPropertyDescriptorCollectionEnumerator : IEnumerator
  {
    private BlockTagPropertyDescriptorCollection m_collection;
    private int m_curIdx;

    internal BlockTagPropertyDescriptorCollectionEnumerator(BlockTagPropertyDescriptorCollection collection)
    {
      this.m_collection = collection;
      this.m_curIdx = -1;
    }

    public bool MoveNext()
    {
      this.m_curIdx++;
      return (this.m_curIdx < this.m_collection.Count);
    }

    public void Reset()
    {
      this.m_curIdx = -1;
    }

    /// <summary>
    /// Throws before the first MoveNext and after the end; with Count 2, a third MoveNext sets
    /// index 2 and returns false.
    /// </summary>
    public object Current
    {
      get
      {
        if ((this.m_curIdx >= 0) && (this.m_curIdx < this.m_collection.Count))
        {
          return new BlockTagPropertyDescriptor(this.m_collection, this.m_curIdx);
        }
        throw new InvalidOperationException();
      }
    }
  }
}
