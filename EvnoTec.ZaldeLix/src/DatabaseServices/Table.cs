/*
 * Managed wrappers for native table objects and the cell addressing built on them. A Table lazily
 * creates and caches its row and column collections and a CellRange spanning all its cells.
 * CellRange stores four inclusive bounds plus its parent table, and Cell is a range whose top
 * equals bottom and left equals right, so Cell operations pass the table's native pointer with the
 * cell's row and column to native routines. TableEnumerator walks a native table iterator that it
 * owns, CellContentsEnumerator indexes a contents collection by position, and TableHitTestInfo
 * reports the row and column found by a hit test.
 */
using System;
using System.Collections;
using System.Reflection;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.Interop;
using static EvnoTec.ZaldeLix.Runtime.Marshaler;
using static global::Module1;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Plain row and column pair used as the element type when enumerating a CellRange; the setters
    /// accept any value, including negatives.
    /// </summary>
    public struct CellReference
    {
        private int mnColumn;
        private int mnRow;
        public int Column
        {
            get
            {
                return mnColumn;
            }
            set
            {
                mnColumn = value;
            }
        }
        public int Row
        {
            get
            {
                return mnRow;
            }
            set
            {
                mnRow = value;
            }
        }
    }

    /// <summary>
    /// Pairs a data type with a unit type. Equality compares both fields, and the setters never
    /// change state: they throw EvnoTec.ZaldeLix.Runtime.Exception for any value other than the
    /// current one, so the values are fixed at construction.
    /// </summary>
    [Wrapper("ZcDb::DataType")]
    public struct DataTypeParameter
    {
        private DataType m_DataType;
        private UnitType m_UnitType;
        public DataTypeParameter(DataType dataType, UnitType unitType)
        {
            m_DataType = dataType;
            m_UnitType = unitType;
        }
        /// <summary>
        /// Both fields must match; != is the exact negation, and Equals gives the same result for a
        /// boxed DataTypeParameter while returning false for any other type or null.
        /// </summary>
        public static unsafe bool operator ==(DataTypeParameter t1, DataTypeParameter t2)
        {
            if (t1.m_UnitType == t2.m_UnitType && t1.m_DataType == t2.m_DataType)
                return true;
            else
                return false;
        }
        public static unsafe bool operator !=(DataTypeParameter t1, DataTypeParameter t2)
        {
            if (t1.m_UnitType == t2.m_UnitType && t1.m_DataType == t2.m_DataType)
                return false;
            else
                return true;
        }
        public override unsafe bool Equals(object other)
        {
            if (!(other is DataTypeParameter))
                return false;
            DataTypeParameter e1 = (DataTypeParameter)other;
            if (m_UnitType == e1.m_UnitType && m_DataType == e1.m_DataType)
                return true;
            else
                return false;
        }
        public override unsafe int GetHashCode()
        {
            // Product of the two enum values as integers: 2 and 3 give 6, and so do 3 and 2, so
            // swapped pairs collide, and any zero field makes the hash 0. Equal values still hash
            // equally.
            return (int)m_DataType * (int)m_UnitType;
        }
        public DataType DataType
        {
            get
            {
                return m_DataType;
            }
            set
            {
                if (value != m_DataType)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }
        public UnitType UnitType
        {
            get
            {
                return m_UnitType;
            }
            set
            {
                if (value != m_UnitType)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }
    }

    /// <summary>
    /// Rectangle of cells in a table given by inclusive row and column bounds. No ordering between
    /// top and bottom or left and right is enforced, and any negative bound makes IsNull true.
    /// </summary>
    [Wrapper("ZcCellRange")]
    public class CellRange : ISubObject, IEnumerable
    {
        internal Table m_table;
        internal int mnTopRow;
        internal int mnLeftColumn;
        internal int mnBottomRow;
        internal int mnRightColumn;
        public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            // A range whose two corners coincide becomes a Cell, so the result can be tested with
            // is Cell: (2,3,2,3) yields a Cell at row 2, column 3, while (2,3,2,4) yields a plain
            // CellRange.
            if (topRow == bottomRow && leftColumn == rightColumn)
            {
                return new Cell(table, topRow, leftColumn);
            }
            return new CellRange(table, topRow, leftColumn, bottomRow, rightColumn);
        }
        /// <summary>
        /// Acts only on exact Row or Column instances, because the type test compares with typeof
        /// rather than using is, and turns the other axis into -1. The locals are refs to this
        /// object's own fields, so the writes change this instance as well as feeding the new
        /// range: a Row over rows 4..6 ends up with columns -1..-1, and both it and the returned
        /// copy then report IsNull. For any other type this is returned and nothing is written.
        /// </summary>
        internal unsafe CellRange minusOneSpecialHandling(ref int t, ref int l, ref int b, ref int r)
        {
            ref int t2 = ref this.mnTopRow;
            ref int l2 = ref this.mnLeftColumn;
            ref int b2 = ref this.mnBottomRow;
            ref int r2 = ref this.mnRightColumn;
            CellRange instance = this;
            Type type = base.GetType();
            if (typeof(Row) == type)
            {
                r2 = -1;
                l2 = -1;
                // Built after the writes, so r2 here already reads -1.
                instance = new CellRange(this.m_table, t2, -1, b2, r2);
            }
            else
            {
                if (typeof(Column) == type)
                {
                    b2 = -1;
                    t2 = -1;
                    instance = new CellRange(this.m_table, -1, l2, b2, r2);
                }
            }
            return instance;
        }
        protected CellRange(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            m_table = table;
            mnTopRow = topRow;
            mnLeftColumn = leftColumn;
            mnBottomRow = bottomRow;
            mnRightColumn = rightColumn;
        }
        /// <summary>
        /// Identity comparison: Equals is true only for the very same object, whereas == compares
        /// bounds, so two separate ranges with equal bounds are == but not Equals.
        /// </summary>
        public override unsafe bool Equals(object pRange)
        {
            return (pRange as CellRange) != null && (object)this == pRange;
        }
        /// <summary>
        /// Each call creates a fresh CellIterator over this range, so separate enumerations start
        /// from their own position.
        /// </summary>
        public virtual unsafe System.Collections.Generic.IEnumerator<CellReference> GetEnumerator()
        {
            return new CellIterator(this);
        }
        public override unsafe int GetHashCode()
        {
            // Mixes the bounds in base 100: top 1, left 2, bottom 3, right 4 give
            // ((1*100+2)*100+3)*100+4 = 1020304. Bounds of 100 or more spill into neighbouring
            // digits, and large values wrap in unchecked arithmetic; equal bounds still give equal
            // hashes.
            return(((mnTopRow * 100 + mnLeftColumn) * 100 + mnBottomRow) * 100 + mnRightColumn);
        }
        /// <summary>
        /// The non-generic enumerator is the same CellIterator the typed GetEnumerator returns; the
        /// explicit IEnumerable implementation routes through this virtual so subclasses can
        /// override it.
        /// </summary>
        public virtual unsafe IEnumerator IEnumerableGetEnumerator()
        {
            return GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.IEnumerableGetEnumerator();
        }
        /// <summary>
        /// Same reference, including both null, is equal; exactly one null is unequal; otherwise
        /// all four bounds must match. The parent table is not compared.
        /// </summary>
        public static unsafe bool operator ==(CellRange t1, CellRange t2)
        {
            if (object.ReferenceEquals(t1, t2))
            {
                return true;
            }
            if (object.ReferenceEquals(t1, null) || object.ReferenceEquals(t2, null))
            {
                return false;
            }
            if (t1.mnTopRow == t2.mnTopRow && t1.mnBottomRow == t2.mnBottomRow && t1.mnLeftColumn == t2.mnLeftColumn && t1.mnRightColumn == t2.mnRightColumn)
            {
                return true;
            }
            return false;
        }
        public static unsafe bool operator !=(CellRange t1, CellRange t2)
        {
            return !(t1 == t2);
        }
        public CellBorders Borders
        {
            get
            {
                // A new CellBorders wrapping this range is built on every access.
                return new CellBorders(this);
            }
        }
        public Cell BottomRight
        {
            get
            {
                return new Cell(m_table, mnBottomRow, mnRightColumn);
            }
        }
        public Cell TopLeft
        {
            get
            {
                return new Cell(m_table, mnTopRow, mnLeftColumn);
            }
        }
        public Cell BottomRightPlusOne
        {
            get
            {
                // Cell just beyond the bottom-right corner: a range ending at row 3, column 4
                // gives row 4, column 5. Nothing checks that this cell lies inside the table.
                return new Cell(m_table, mnBottomRow + 1, mnRightColumn + 1);
            }
        }
        public int BottomRow
        {
            get
            {
                return mnBottomRow;
            }
        }
        public int LeftColumn
        {
            get
            {
                return mnLeftColumn;
            }
        }
        public int RightColumn
        {
            get
            {
                return mnRightColumn;
            }
        }
        public int TopRow
        {
            get
            {
                return mnTopRow;
            }
        }
        public Table ParentTable
        {
            get
            {
                return m_table;
            }
        }
        /// <summary>
        /// This is true when any of the four bounds is below zero.
        /// </summary>
        public unsafe bool IsNull
        {
            get
            {
                return !(mnTopRow >= 0 && mnLeftColumn >= 0 && mnBottomRow >= 0 && mnRightColumn >= 0);
            }
        }
        /// <summary>
        /// Row and column are used as given, not offset from this range's top-left corner and not
        /// checked against its bounds, so r[0,0] is table cell (0,0) for any range r.
        /// </summary>
        public Cell this[int row, int column]
        {
            get
            {
                return new Cell(m_table, row, column);
            }
        }
        public object Parent
        {
            get
            {
                return m_table;
            }
            set
            {
                // Any non-Table value fails the cast with InvalidCastException; null is accepted
                // and clears the parent.
                m_table = (Table)(value);
            }
        }
    }

    /// <summary>
    /// Single-cell range whose four bounds collapse to one row and one column, so Row and Column
    /// simply read the top and left bounds.
    /// </summary>
    [Wrapper("ZcCell")]
    [System.Reflection.DefaultMember("Item")]
    public class Cell : CellRange
    {
        private CellContentsCollection m_contents;
        public Cell(Table table, int row, int column) : base(table, row, column, row, column)
        {
        }
        public unsafe void RemoveDataLink()
        {
            // Passes the parent table's native pointer and this cell's row and column to a native
            // routine; it relies on m_table having been set.
            nodrrc_47401(m_table.GetUnmanagedObject(), mnTopRow, mnLeftColumn);
        }
        public unsafe void ResetValue()
        {
            nodrrc_47474(m_table.GetUnmanagedObject(), mnTopRow, mnLeftColumn);
        }
        public int Column
        {
            get
            {
                return mnLeftColumn;
            }
        }
        public int Row
        {
            get
            {
                return mnTopRow;
            }
        }
    }

    /// <summary>
    /// Abstract wrapper over a native linked-data object; GetUnmanagedObject reinterprets the held
    /// native pointer as that type.
    /// </summary>
    [Wrapper("ZcDbLinkedData")]
    public abstract class LinkedData : DBObject
    {
        internal unsafe ZcDbLinkedData* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcDbLinkedData*)UnmanagedObject.ToPointer();
        }
        protected internal LinkedData(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>
    /// Sealed subclass with no members of its own, so a native pointer can be wrapped as LinkedData
    /// even though LinkedData is abstract.
    /// </summary>
    internal sealed class ImpLinkedData : LinkedData
    {
        protected internal ImpLinkedData(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("ZcDbTableIterator")]
    public partial class TableEnumerator : DisposableWrapper, System.Collections.IEnumerator
    {
        /// <summary>
        /// True until the first MoveNext, so that call tests the native iterator at its starting
        /// position instead of advancing past it.
        /// </summary>
        private bool m_bBeforeFirst;
        private Table m_table;
        /// <summary>
        /// The first call only clears the flag; each later call advances the native iterator once
        /// before testing. The result is the negation of a native test on the iterator, so if that
        /// test is already true at the start, the first call returns false and nothing is
        /// enumerated.
        /// </summary>
        public unsafe virtual bool MoveNext()
        {
            if (m_bBeforeFirst)
            {
                m_bBeforeFirst = false;
            }
            else
            {
                nodrrc_47019(GetUnmanagedObject());
            }
            return !nodrrc_47041(GetUnmanagedObject());
        }
        public unsafe virtual void Reset()
        {
            nodrrc_47005(GetUnmanagedObject());
        }
        protected sealed override unsafe void DeleteUnmanagedObject()
        {
            // Runs a native routine on the iterator before freeing its 8-byte block, so the block
            // is still valid while that routine uses it; a null pointer skips both steps.
            ZcDbTableIterator* iterator = GetUnmanagedObject();
            if (iterator != null)
            {
                nodrrc_47011(iterator);
                delete(iterator, 8);
            }
        }
        internal unsafe ZcDbTableIterator* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcDbTableIterator*)UnmanagedObject.ToPointer();
        }
        internal TableEnumerator(IntPtr unmanagedPointer, bool autoDelete, Table table) : base(unmanagedPointer, autoDelete)
        {
            // The flag named disposing is set only after both fields are assigned; if anything
            // before that throws, the finally block disposes the base so the native iterator
            // handed in is released.
            bool disposing = false;
            try
            {
                m_bBeforeFirst = true;
                m_table = table;
                disposing = true;
            }
            finally
            {
                if (!disposing)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Non-generic Current forwards to this class's typed Current property.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }

    [Wrapper("ZcDbLinkedTableData")]
    public partial class LinkedTableData : LinkedData
    {
        internal unsafe ZcDbLinkedTableData* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcDbLinkedTableData*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Wraps the given native pointer with the given ownership flag.
        /// </summary>
        protected internal static LinkedTableData Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new LinkedTableData(unmanagedPointer, autoDelete);
        }
        protected internal LinkedTableData(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>
    /// Result of a table hit test holding a column and a row; Type reports Cell only when both are
    /// 0 or more.
    /// </summary>
    public struct TableHitTestInfo
    {
        internal int m_col;
        internal int m_row;
        internal void init()
        {
        }
        public string ToString(System.IFormatProvider provider)
        {
            // Formats as (column,row): column 2, row 5 give "(2,5)"; a null provider, as the
            // parameterless overload passes, falls back to the current culture.
            return String.Format(provider, "({0},{1})", m_col, m_row);
        }
        public override string ToString()
        {
            return ToString(null);
        }
        public int Column
        {
            get
            {
                return m_col;
            }
        }
        public int Row
        {
            get
            {
                return m_row;
            }
        }
        public TableHitTestType Type
        {
            get
            {
                // Both values must be above -1: row 3 with column -1 gives None.
                if (m_row > -1 && m_col > -1)
                {
                    return TableHitTestType.Cell;
                }
                return TableHitTestType.None;
            }
        }
    }

    [Wrapper("ZcDbTable")]
    public partial class Table : BlockReference, System.Collections.IEnumerable
    {
        /// <summary>
        /// Whole-table range, created on the first read of Cells and kept afterwards.
        /// </summary>
        CellRange m_cells;
        ColumnsCollection m_columns;
        RowsCollection m_rows;
        protected internal Table(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        /// <summary>
        /// Each call obtains a new native iterator for this table and wraps it with autoDelete
        /// true, so the enumerator owns it and releases it through DeleteUnmanagedObject.
        /// </summary>
        public virtual unsafe TableEnumerator GetEnumerator()
        {
            IntPtr unmanagedObjPtr = new IntPtr(nodrrc_47009(GetUnmanagedObject()));
            return new TableEnumerator(unmanagedObjPtr, true, this);
        }
        internal unsafe ZcDbTable* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcDbTable*)UnmanagedObject.ToPointer();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.IEnumerable_GetEnumerator();
        }
        public CellRange Cells
        {
            get
            {
                if (null == m_cells)
                {
                    // Bounds come from the row and column counts at first access: 3 rows and 2
                    // columns give rows 0..2 and columns 0..1, a 1x1 table gets a Cell from
                    // Create, and an empty table gives (0,0,-1,-1), which IsNull reports. The
                    // cached range keeps these bounds even if the counts change later.
                    m_cells = CellRange.Create(this, 0, 0, Rows.Count - 1, Columns.Count - 1);
                }
                return m_cells;
            }
        }
        public ColumnsCollection Columns
        {
            get
            {
                // Columns and Rows are each built once per Table wrapper and reused on later
                // reads.
                if (null == m_columns)
                {
                    m_columns = new ColumnsCollection(this);
                }
                return m_columns;
            }
        }
        public RowsCollection Rows
        {
            get
            {
                if (null == m_rows)
                {
                    m_rows = new RowsCollection(this);
                }
                return m_rows;
            }
        }
    }

    /// <summary>
    /// Positional enumerator over a CellContentsCollection; it starts before the first item at
    /// index -1 and reads Count from the collection on every step.
    /// </summary>
    class CellContentsEnumerator : System.Collections.Generic.IEnumerator<CellContent>
    {
        CellContentsCollection m_col;
        int m_i;
        public CellContentsEnumerator(CellContentsCollection col)
        {
            m_col = col;
            m_i = -1;
        }
        public unsafe virtual bool MoveNext()
        {
            // Increment, then test: with Count 2, successive calls return true (index 0), true
            // (index 1), then false (index 2), and further calls keep returning false as the index
            // keeps rising.
            m_i++;
            return m_i < m_col.Count;
        }
        public unsafe virtual void Reset()
        {
            m_i = -1;
        }
        public unsafe virtual CellContent Current
        {
            get
            {
                int i = m_i;
                // Index -1, before the first MoveNext or after Reset, throws
                // InvalidOperationException.
                if (i >= 0 && i <= m_col.Count)
                {
                    return m_col[i];
                }
                throw new InvalidOperationException();
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
        protected virtual void Dispose(bool bDisposing)
        {
        }
        public void Dispose()
        {
            // Nothing is held here to release; Dispose(true) is a virtual hook for subclasses, and
            // no finalizer is declared in this class.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
