using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Growable array of integers. Its members are virtual so that a read-only view over native
  /// storage can refuse the changes.
  /// </summary>
  [Wrapper("ZcGeIntArray")]
  public class IntegerCollection : IList, IDisposable
  {
    public const int DefaultSize = 10;

    int m_count;

    /// <summary>
    /// Slots from m_count up to Capacity hold leftover values and are never read through the public
    /// members.
    /// </summary>
    int[] m_imp;

    public IntegerCollection()
    {
      m_imp = new int[DefaultSize];
    }

    public IntegerCollection(int[] values)
    {
      int length = values.Length;
      int[] copy = new int[length];
      m_imp = copy;
      m_count = length;
      // The caller's array is copied, so later changes to it do not reach the collection.
      values.CopyTo(copy, 0);
    }

    /// <summary>
    /// Returns the index the value was stored at.
    /// </summary>
    public virtual int Add(int value)
    {
      if (m_count == Capacity)
        Grow(1);
      m_imp[m_count] = value;
      return m_count++;
    }

    public virtual void AddRange(int[] range)
    {
      if (range == null)
        throw new ArgumentNullException("range");

      int count = m_count + range.Length;
      if (this.Capacity < count)
        Grow(count);

      range.CopyTo(m_imp, m_count);
      m_count = count;
    }

    public virtual void Clear()
    {
      m_count = 0;
    }

    public virtual bool Contains(int value)
    {
      return IndexOf(value) >= 0;
    }

    public virtual void CopyTo(int[] array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    public virtual IntegerCollectionEnumerator GetEnumerator()
    {
      return new IntegerCollectionEnumerator(this);
    }

    /// <summary>
    /// Exposes the live array, including the unused slots past Count.
    /// </summary>
    internal int[] GetInternalArray()
    {
      return m_imp;
    }

    /// <summary>
    /// Shares the given array without copying; count must not exceed its length.
    /// </summary>
    internal void SetInternalArray(int[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    void Grow(int hint)
    {
      int[] newArray = new int[Math.Max(Capacity << 1, hint)];
      // The copy must run before m_imp is replaced, because CopyTo reads m_imp.
      this.CopyTo(newArray, 0);
      m_imp = newArray;
    }

    public virtual int IndexOf(int value)
    {
      for (int i = 0; i < m_count; i++)
      {
        if (m_imp[i] == value)
          return i;
      }
      return -1;
    }

    /// <summary>
    /// An index equal to Count appends.
    /// </summary>
    public virtual void Insert(int index, int value)
    {
      if (index < 0 || index > m_count)
        throw new ArgumentOutOfRangeException("index");

      if (m_count == this.Capacity)
        Grow(1);

      Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
      m_imp[index] = value;
      m_count++;
    }

    /// <summary>
    /// A missing value gives IndexOf -1, so Remove then throws ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Remove(int value)
    {
      RemoveAt(IndexOf(value));
    }

    public virtual void RemoveAt(int index)
    {
      if (index < 0 || index >= m_count)
        throw new ArgumentOutOfRangeException("index");

      Array.Copy(m_imp, index + 1, m_imp, index, m_count - (index + 1));
      m_count--;
    }

    public virtual int[] ToArray()
    {
      int[] array = new int[m_count];
      Array.Copy(m_imp, 0, array, 0, m_count);
      return array;
    }

    /// <summary>
    /// After trimming, Capacity equals Count.
    /// </summary>
    public virtual void TrimToSize()
    {
      int[] array = new int[m_count];
      CopyTo(array, 0);
      m_imp = array;
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The managed array needs no release; derived views release their storage here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Setting a value below Count throws; setting it equal to Count does nothing.
    /// </summary>
    public virtual int Capacity
    {
      get
      {
        return m_imp.Length;
      }
      set
      {
        if (value != m_count)
        {
          if (value < m_count)
            throw new ArgumentOutOfRangeException("value");
          int[] newImp = new int[value];
          this.CopyTo(newImp, 0);
          this.m_imp = newImp;
        }
      }
    }

    public virtual int Count
    {
      get
      {
        return m_count;
      }
    }

    public virtual bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public virtual bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    public virtual bool IsSynchronized
    {
      get
      {
        return false;
      }
    }

    public virtual object SyncRoot
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// Only indices in [0, Count) are valid, even when the backing array is longer.
    /// </summary>
    public virtual int this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        return m_imp[index];
      }
      set
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        m_imp[index] = value;
      }
    }

    #region IList Members

    void ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    int IList.Add(object value)
    {
      return this.Add((int)value);
    }

    bool IList.Contains(object value)
    {
      return this.Contains((int)value);
    }

    int IList.IndexOf(object value)
    {
      return this.IndexOf((int)value);
    }

    void IList.Insert(int index, object value)
    {
      this.Insert(index, (int)value);
    }

    void IList.Remove(object value)
    {
      this.Remove((int)value);
    }

    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (int)value;
      }
    }

    #endregion
  }
}
