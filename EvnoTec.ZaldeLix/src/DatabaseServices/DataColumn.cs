/*
 * Wraps a native data column. It adds only a typed pointer accessor and a constructor that
 * forwards the pointer and ownership flag to RXObject.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDataColumn")]
	public class DataColumn : RXObject
	{
		//InternalUse Only
		internal unsafe ZcDbDataColumn* GetUnmanagedObject() { return null == this ? null : (ZcDbDataColumn*)this.UnmanagedObject; }

		protected internal DataColumn(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{

		}
	}
}
