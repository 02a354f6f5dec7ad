using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Growable array of doubles (knots, weights, dash lengths).
  /// </summary>
  [Wrapper("ZcGeDoubleArray")]
  public sealed class DoubleCollection : IEnumerable
  {
    public const int DefaultSize = 10;

    int m_count;

    /// <summary>
    /// Slots from m_count up to the array's length hold leftover values and are never read
    /// through the public members.
    /// </summary>
    double[] m_imp;

    public DoubleCollection()
    {
      m_imp = new double[DefaultSize];
    }

    public DoubleCollection(double[] values)
    {
      int length = values.Length;
      double[] copy = new double[length];
      m_imp = copy;
      m_count = length;
      // The caller's array is copied, so later changes to it do not reach the collection.
      values.CopyTo(copy, 0);
    }

    /// <summary>
    /// Returns the index the value was stored at.
    /// </summary>
    public int Add(double value)
    {
      if (m_count == m_imp.Length)
      {
        double[] newArray = new double[Math.Max(m_imp.Length << 1, 1)];
        Array.Copy(m_imp, 0, newArray, 0, m_count);
        m_imp = newArray;
      }
      m_imp[m_count] = value;
      return m_count++;
    }

    public DoubleCollectionEnumerator GetEnumerator()
    {
      return new DoubleCollectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// Exposes the live array, including the unused slots past Count.
    /// </summary>
    internal double[] GetInternalArray()
    {
      return m_imp;
    }

    /// <summary>
    /// Shares the given array without copying; count must not exceed its length.
    /// </summary>
    internal void SetInternalArray(double[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    /// <summary>
    /// Two null collections are equal, a null and a non-null one never. Otherwise the counts must
    /// match and the values, position by position, differ by no more than tolerance.
    /// </summary>
    internal static bool IsEqualTo(DoubleCollection a, DoubleCollection b, double tolerance)
    {
      if ((a == null) != (b == null))
        return false;
      if (a == null)
        return true;
      if (a.Count != b.Count)
        return false;
      for (int i = 0; i < a.Count; i++)
      {
        if (Math.Abs(a[i] - b[i]) > tolerance)
          return false;
      }
      return true;
    }

    public int Count
    {
      get
      {
        return m_count;
      }
    }

    /// <summary>
    /// Only indices in [0, Count) are valid, even when the backing array is longer.
    /// </summary>
    public double this[int index]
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
  }
}
