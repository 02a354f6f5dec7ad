/*
 * Walks a LookupColumnDescriptorCollection by index from -1 and returns the collection's own
 * descriptor objects. Count is re-read on each call, so items added or removed during a walk are
 * reflected rather than detected.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using System.Collections;

  internal sealed class LookupColumnDescriptorCollectionEnumerator : IEnumerator
  {
    private LookupColumnDescriptorCollection m_collection;
    private int m_curIdx;

    internal LookupColumnDescriptorCollectionEnumerator(LookupColumnDescriptorCollection collection)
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

    public object Current
    {
      get
      {
        if ((this.m_curIdx >= 0) && (this.m_curIdx < this.m_collection.Count))
        {
          return this.m_collection[this.m_curIdx];
        }
        throw new InvalidOperationException();
      }
    }
  }
}
