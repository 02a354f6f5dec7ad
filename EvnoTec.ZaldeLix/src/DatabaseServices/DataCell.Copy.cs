using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class DataCell
	{
		/// <summary>
		/// A copy of the native cell, owned by the wrapper.
		/// </summary>
		internal static unsafe DataCell CopyFromUnmanagedObject(IntPtr unmanagedPointer)
		{
			return new DataCell((IntPtr)Module1.DataCellCopy((ZcDbDataCell*)unmanagedPointer.ToPointer()), true);
		}
	}
}
