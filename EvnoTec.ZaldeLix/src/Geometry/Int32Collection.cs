using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Fixed array of Int32 values handed to the native engine as they are.
  /// </summary>
  [Wrapper("ZcArray<Int32>")]
  public sealed class Int32Collection
  {
    int[] m_imp;

    public Int32Collection(int[] values)
    {
      // The caller's array is copied, so later changes to it do not reach the collection.
      m_imp = (int[])values.Clone();
    }

    internal int[] GetInternalArray()
    {
      return m_imp;
    }

    public int Count
    {
      get
      {
        return m_imp.Length;
      }
    }

    public int this[int index]
    {
      get
      {
        return m_imp[index];
      }
    }
  }
}
