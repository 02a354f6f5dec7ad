/*
 * Walks a DataCellCollection by position. m_i starts at -1, so the first MoveNext moves to 0.
 * Current reads the first eight bytes of the native array object as a base address and steps 16
 * bytes per element; index 2, for example, is base+32. It then copies the cell found there.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;
using System.Collections;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal sealed class DataCellCollectionEnumerator : IEnumerator
	{
        
	    DataCellCollection m_col;
	    int m_i;
		protected internal DataCellCollectionEnumerator(DataCellCollection collection) { m_col = collection; m_i = -1; }
		/// <summary>
		/// Count is read again on every call. m_i keeps increasing past the end.
		/// </summary>
		public bool MoveNext() { ++m_i; return (m_i < m_col.Count); }
		public void Reset() { m_i = -1; }
		public Object Current
                {
                    get
                    {
                        unsafe
                        {
                            // Before the first MoveNext, or after the end, this falls through and
                            // throws InvalidOperationException.
                            if (-1 != m_i && m_i < m_col.Count)
                            {
                                int i = m_i;
                                IntPtr value = new IntPtr( (i * 16L) + *(long*)m_col.GetUnmanagedObject());
                                return DataCell.CopyFromUnmanagedObject(value);
                            }
                        }
                        throw new System.InvalidOperationException();
                    }
                }
	}
}
