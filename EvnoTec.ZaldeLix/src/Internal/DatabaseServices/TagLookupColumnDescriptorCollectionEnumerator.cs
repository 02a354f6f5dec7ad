/*
 * Forward-only enumerator for TagLookupColumnDescriptorCollection that starts before the first
 * item at index -1. It reads Count and the indexer on every call, so changes to the collection
 * during a walk show up immediately.
 */
using System;
using System.Collections;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  /// <summary>
  /// IEnumerator for TagLookupColumnDescriptorCollection
  /// </summary>
  internal sealed class TagLookupColumnDescriptorCollectionEnumerator : IEnumerator
  {
    private TagLookupColumnDescriptorCollection m_collection;
    private int m_curIdx;

    internal TagLookupColumnDescriptorCollectionEnumerator(TagLookupColumnDescriptorCollection collection)
    {
      m_collection = collection;
      m_curIdx = -1;
    }

    #region IEnumerator members

    public bool MoveNext()
    {
      // With Count 2, successive calls move to 0 and 1 (true), then 2 (false), and further calls
      // keep returning false.
      ++m_curIdx;
      return m_curIdx < m_collection.Count;
    }

    public void Reset()
    {
      m_curIdx = -1;
    }

    public object Current
    {
      get {
        // Before the first MoveNext, or once the index reaches Count, Current throws
        // InvalidOperationException.
        if (m_curIdx >= 0)
        {
            int tempVal = m_curIdx;
            if (tempVal < m_collection.Count)
            return m_collection[tempVal];
        }
        throw new System.InvalidOperationException();
      }
    }
    #endregion
  }
}
