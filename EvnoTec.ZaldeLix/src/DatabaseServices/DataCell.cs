/*
 * Wraps a native data cell. It adds only a typed view of the inherited unmanaged pointer and a
 * constructor that passes the pointer and ownership flag to RXObject.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDataCell")]
	public sealed partial class DataCell : RXObject
	{
		//InternalUse Only
		internal unsafe ZcDbDataCell* GetUnmanagedObject() { return null == this ? null : (ZcDbDataCell*)this.UnmanagedObject; }
		internal DataCell(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{

		}
	}
}
