using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Fixed array of UInt32 values handed to the native engine as they are.
  /// </summary>
  [Wrapper("ZcArray<UInt32>")]
  public sealed class UInt32Collection
  {
    uint[] m_imp;

    public UInt32Collection(uint[] values)
    {
      // The caller's array is copied, so later changes to it do not reach the collection.
      m_imp = (uint[])values.Clone();
    }

    internal uint[] GetInternalArray()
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

    public uint this[int index]
    {
      get
      {
        return m_imp[index];
      }
    }
  }
}
