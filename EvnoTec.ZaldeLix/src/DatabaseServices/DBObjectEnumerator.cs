/*
 * Walks a DBObjectCollection by index for non-generic enumeration; the cursor starts at -1, and
 * Current checks the range on every read, so it throws before the first MoveNext and after the
 * end.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;

  internal class DBObjectEnumerator : IEnumerator
  {
    private DBObjectCollection m_col;
    private int m_i;

    public DBObjectEnumerator(DBObjectCollection col)
    {
      this.m_col = col;
      this.m_i = -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      // Advances before comparing, so a two-item collection returns true, true, then false.
      int num = this.m_i + 1;
      this.m_i = num;
      return num < this.m_col.Count;
    }

    public virtual void Reset() => this.m_i = -1;

    public virtual object Current
    {
      get
      {
        if (this.m_i >= 0 && this.m_i < this.m_col.Count)
          return this.m_col[this.m_i];
        throw new InvalidOperationException();
      }
    }
  }
}
