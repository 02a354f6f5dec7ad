using System;
using System.Collections;


namespace EvnoTec.ZaldeLix.Colors
{
  /// <summary>
  /// Enumerator class for the EvnoTec.ZaldeLix.Colors.TransparencyCollection class
  /// </summary>
  public sealed class TransparencyCollectionEnumerator : IEnumerator
  {
    /// <summary>
    /// Reads the collection live, so changes during a loop show up in later steps.
    /// </summary>
    private TransparencyCollection m_col;

    /// <summary>
    /// Starts at -1 so the first MoveNext lands on index 0.
    /// </summary>
    private int m_i;

    public TransparencyCollectionEnumerator(TransparencyCollection col)
    {
      this.m_col = col;
      this.m_i = -1;
    }

    /// <summary>
    /// Move the enumerator to the next position
    /// </summary>
    public bool MoveNext()
    {
      m_i++;

      return m_i < m_col.Count;
    }

    /// <summary>
    /// Reset the enumerator to its initial position
    /// </summary>
    public void Reset()
    {
      m_i = -1;
    }

    /// <summary>
    /// Current property
    /// </summary>
    public Transparency Current
    {
      get
      {
        int index = m_i;
        // Checks only the upper bound; before the first MoveNext the indexer gets -1.
        if (index >= m_col.Count)
          throw new InvalidOperationException();

        return m_col[index];
      }
    }

    #region IEnumerator Members

    object System.Collections.IEnumerator.Current
    {
      // Goes through the typed Current, so both views report a bad position the same way.
      get { return Current; }
    }
    #endregion
  }
}
