/*
 * Wraps a native formatted table data object as a LinkedTableData subclass. Create is a static
 * factory that just calls the protected internal constructor with the same pointer and autoDelete
 * flag, and GetUnmanagedObject retypes the stored pointer as ZcDbFormattedTableData*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbFormattedTableData")]
	public class FormattedTableData : LinkedTableData
	{
		internal unsafe ZcDbFormattedTableData* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbFormattedTableData*)(void*)unmanagedObject;
		}

		protected internal FormattedTableData(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		protected internal static FormattedTableData Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new FormattedTableData(unmanagedPointer, autoDelete);
		}
	}
}
