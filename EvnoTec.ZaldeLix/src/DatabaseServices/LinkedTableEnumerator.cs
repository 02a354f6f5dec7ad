/*
 * Steps through a LinkedTableData by row index, by column index or by cell, chosen by the flags in
 * eOptions. Reset puts both indexes at -1, so the first MoveNext lands on index 0. In cell mode
 * MoveNext passes over cells whose state flags match a set skip option, and stops once IsValidCell
 * fails.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using EvnoTec.ZaldeLix.Internal;

  public sealed class LinkedTableEnumerator : TableEnumerator
  {
    private TableEnumeratorOption eOptions;
    private LinkedTableData cTable;
    private int iRow;
    private int iCol;

    /// <summary>
    /// In row and column modes the result turns false once the index reaches the count; with 3
    /// rows, the fourth call moves iRow to 3 and returns false.
    /// </summary>
    public sealed override bool MoveNext()
    {
      if ((this.eOptions & TableEnumeratorOption.IterateRows) != TableEnumeratorOption.None)
      {
        this.iRow++;
        return (this.iRow < this.cTable.NumberOfRows);
      }
      if ((this.eOptions & TableEnumeratorOption.IterateColumns) != TableEnumeratorOption.None)
      {
        this.iCol++;
        return (this.iCol < this.cTable.NumberOfColumns);
      }
      while (true)
      {
        this.iRow++;
        this.iCol++;
        if (!this.IsValidCell())
        {
          return false;
        }
        CellStates cellState = this.cTable.GetCellState(this.iRow, this.iCol);
        TableEnumeratorOption eOptions = this.eOptions;
        if (((eOptions & TableEnumeratorOption.SkipReadOnlyContent) != TableEnumeratorOption.None) && ((cellState & CellStates.ContentReadOnly) != CellStates.None))
        {
          continue;
        }
        if (((eOptions & TableEnumeratorOption.SkipReadOnlyFormat) == TableEnumeratorOption.None) || ((cellState & CellStates.ContentModifiedAfterUpdate) == CellStates.None))
        {
          return true;
        }
      }
    }

    public sealed override void Reset()
    {
      this.iRow = -1;
      this.iCol = -1;
    }

    /// <summary>
    /// A column index of -1 counts as valid only in row mode, and a row index of -1 only in column
    /// mode; in row mode, iRow 2 of 5 rows with iCol -1 passes.
    /// </summary>
    private bool IsValidCell()
    {
      return ((((this.iCol >= 0) && (this.iCol < this.cTable.NumberOfColumns)) || (((this.eOptions & TableEnumeratorOption.IterateRows) != TableEnumeratorOption.None) && (this.iCol == -1))) && (((this.iRow >= 0) && (this.iRow < this.cTable.NumberOfRows)) || (((this.eOptions & TableEnumeratorOption.IterateColumns) != TableEnumeratorOption.None) && (this.iRow == -1))));
    }
  }
}
